/*
 * Runs one channel window: given a device address, it reads two identifying values from the
 * device, looks them up in the FormMain.MODULENAME table and opens the matching module window, or
 * FormDefaultModule when nothing fits. Opening a module first adds its register blocks to
 * DgFormBlocks, then calls BtConnect_Click and then enables ReadingTimer; BlockRemove takes the
 * rows of one address away again. The other handlers edit the block grids, reset their counter
 * columns, load and save block lists and register description files, and pass the selected
 * dataGridView4 row to value dialogs through shared fields. A LvModulControl selection becomes an
 * address by adding its list index to TbStartAddress, and BtSearchAndOpen_Click runs showform over
 * a whole address range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ESG.RcWare.SCADA.Runtime.Shared.DataUpdating;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace Caldelio
{
    public partial class FormTransferChannel : Form
    {

        /// <summary>
        /// Decides which module window to open for address adresa. The two values read from the
        /// device act as a key and a version: s, written as four hex digits, selects candidate rows
        /// of FormMain.MODULENAME, and m is compared with column 6 of those rows. An exact text
        /// match wins. Otherwise the lowest row is taken when its column 6 is above m, and the
        /// highest row when its value is below m or when m lies between the lowest and highest
        /// values. When no rows match the key, the code retries once or falls back to
        /// FormDefaultModule.
        /// </summary>
        private void showform(int adresa, object sender, EventArgs e)
        {
            try
            {
                // Both values are kept in fields, so the block rows and the title checks below use
                // the same address as the parameter.
                kanal = channel;
                adress = adresa;
                //lock the running code so none other cannot access it.              
                Monitor.Enter(this);

                // s and m stay 0 until the device is read, and attributes from the last read feeds
                // the error flag checked inside the loop.
                Int64 s = 0;
                Int64 m = 0;
                bool opened = false;
                bool retried = false;
                //Modbus
                FormTransferChannel.ReadInField rif = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                // FieldindexX is the MODULENAME column that holds window names, chosen from
                // FormMain.programcompany; the values 9 and 10 also change how the device is read.
                int index = rif.FieldindexX;
                // For columns 9 and 10 the variables are created with 0x3e7 instead of 0 as the
                // second argument, and the two values come back in swapped order, so s is element
                // 1 and m is element 0. For other columns s is element 0 and m is element 1, the
                // same as in the retry path further down.
                if (index == 9 | index == 10)
                {
                    CreateAndRegisterVariablesAdressView(System.Convert.ToByte(adress), 0x3e7, (byte)2);
                    mDriver.UpdateItem(mStatusItem);
                    s = m101Variables[1].GetInt64(0, out attributes);
                    m = m101Variables[0].GetInt64(0, out attributes);
                }
                else
                {
                    CreateAndRegisterVariablesAdressView(System.Convert.ToByte(adress), 0, (byte)2);
                    mDriver.UpdateItem(mStatusItem);
                    s = m101Variables[0].GetInt64(0, out attributes);
                    m = m101Variables[1].GetInt64(0, out attributes);
                }

                while (true)
                {
                    // error is true when the Bad flag is set in the quality of the last value
                    // read, which is m. It is consulted only when no table rows match s: a bad
                    // read then ends the search without opening anything, instead of falling back
                    // to the default window.
                    error = (attributes.Quality & ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQuality.Bad) == ESG.RcWare.SCADA.Runtime.Shared.Data.RuntimeValueQuality.Bad;
                    // The key is s in upper-case hex padded to four digits, e.g. s = 26 becomes
                    // "1A" and then "001A". The FieldList that comes back holds MODULENAME row
                    // indices, which the code below uses as positions.
                    FormTransferChannel.ReadAllInFieldColumn raifc = new ReadAllInFieldColumn(FormMain.MODULENAME, String.Format("{0:X}", s).PadLeft(4, '0'), 0);
                    int[] fieldposition = raifc.FieldList.ToArray();

                    if (fieldposition.Length != 0)
                    {
                        // After sorting, the lowest row is first and the highest row is last. The
                        // fallback rules after the foreach depend on fieldposition[0] and
                        // fieldposition[Length - 1] being these two ends.
                        Array.Sort(fieldposition);
                        // First pass: look for a row whose column 6 text equals m exactly. The
                        // comparison is on strings, so m = 3 matches "3" but not "03". Rows are
                        // checked in ascending order, and the first empty window name met stops
                        // the search.
                        foreach (int position in fieldposition)
                        {
                            // An empty name in the FieldindexX column means this variant has no
                            // dedicated form. The module opens in FormDefaultModule with one fixed
                            // block row, 2 and 2.
                            if (String.IsNullOrEmpty(FormMain.MODULENAME[position, index]))
                            {
                                FormDefaultModule m01 = new FormDefaultModule(this);

                                m01.Show();

                                //Open module to working window
                                DgFormBlocks.Rows.Add(adress, 2, 2, adress);
                                BtConnect_Click(sender, e);
                                ReadingTimer.Enabled = true;

                                // Setting opened to true makes the while loop end right after this
                                // foreach.
                                opened = true;
                                break;
                            }
                            else
                                if (FormMain.MODULENAME[position, 6] == m.ToString())
                                {
                                    opened = true;
                                    // Row 0 counts as a match but opens nothing. Because opened is
                                    // already true, the while loop ends and the owned-form cleanup
                                    // after it runs.
                                    if (position == 0)
                                    {
                                        break;
                                    }

                                    // FormConnecting is owned by this window, so the OwnedForms
                                    // loops close it whether the module opens or the search breaks
                                    // out early. Refresh paints it at once, before module creation
                                    // continues on this thread.
                                    FormConnecting fc = new FormConnecting();
                                    fc.Owner = this;
                                    fc.Show();
                                    fc.Refresh();

                                    char[] a = { ',' };
                                    char[] b = { '-' };

                                    // Column 2 lists the module's blocks as comma-separated pairs
                                    // joined by '-'. For example, "0-10,100-5" gives the rows
                                    // (adress, 0, 10, adress) and (adress, 100, 5, adress). A pair
                                    // without '-' makes second[1] throw, which lands in the catch
                                    // and shows the error box.
                                    string text = FormMain.MODULENAME[position, 2];

                                    string[] all = text.Split(a);
                                    // Column 1 must name a Form class in the Caldelio namespace
                                    // with a constructor that takes this window. Otherwise
                                    // CreateInstance throws and the error box is shown.
                                    Type classType = Type.GetType("Caldelio." + FormMain.MODULENAME[position, 1]);
                                    Form form = (Form)Activator.CreateInstance(classType, this);

                                    // The window column is looked up again with a fresh
                                    // ReadInField. An empty name aborts before any row is added,
                                    // so the form just created is never shown.
                                    FormTransferChannel.ReadInField rifN = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                                    string windowname = FormMain.MODULENAME[position, rifN.FieldindexX];
                                    if (windowname == "") { break; }
                                    // The title is the name plus the address in parentheses, e.g.
                                    // "Meter (5)". The fallback branches search for this exact
                                    // text in Application.OpenForms to find a window that is
                                    // already open.
                                    form.Text = windowname + " (" + adresa.ToString() + ")";

                                    //Open module to working window
                                    for (int j = 0; j < all.Length; j++)
                                    {
                                        string[] second = all[j].Split(b);
                                        // The two halves of a pair go into columns 1 and 2 as
                                        // text, while columns 0 and 3 both hold the address.
                                        DgFormBlocks.Rows.Add(adress, second[0], second[1], adress);
                                    }
                                    BtConnect_Click(sender, e);
                                    ReadingTimer.Enabled = true;
                                    form.Show();

                                    // Closes FormConnecting, and any other window this form owns,
                                    // once the module window is shown.
                                    foreach (Form childs in this.OwnedForms)
                                    {
                                        childs.Close();
                                    }


                                    break;
                                }
                        };

                        // If there is no exact match, the range rules take over. They compare
                        // column 6 of the lowest and highest rows with m as 16-bit integers, so
                        // non-numeric text or a value outside the Int16 range throws and ends in
                        // the error box.
                        if (opened)
                            break;

                        // Case 1, m is below the lowest row's value. For example, if the lowest
                        // row holds 5 and m = 2, that first row is opened.
                        if (System.Convert.ToInt16(FormMain.MODULENAME[fieldposition[0], 6]) > System.Convert.ToInt16(m))
                        {
                            // if this is no module check md and add to the zero position(md) in
                            //the window (some module dont have md number)
                            if (fieldposition[0] == 0)
                            {
                                break;
                            }

                            FormConnecting fc = new FormConnecting();
                            fc.Owner = this;
                            fc.Show();
                            fc.Refresh();

                            char[] a = { ',' };
                            char[] b = { '-' };

                            string text = FormMain.MODULENAME[fieldposition[0], 2];

                            string[] all = text.Split(a);
                            Type classType = Type.GetType("Caldelio." + FormMain.MODULENAME[fieldposition[0], 1]);
                            Form form = (Form)Activator.CreateInstance(classType, this);

                            FormTransferChannel.ReadInField rifN = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                            string windowname = FormMain.MODULENAME[fieldposition[0], rifN.FieldindexX];
                            if (windowname == "") { break; }
                            form.Text = windowname + " (" + adresa.ToString() + ")";

                            // Unlike the exact-match path, this path first checks whether a window
                            // with the same title is already open. If it is, that window is
                            // restored and brought to the front, and no block rows are added
                            // again. The form just created is dropped, and FormConnecting is
                            // closed by the cleanup after the loop.
                            FormCollection fcollection = Application.OpenForms;
                            foreach (Form f in fcollection)
                            {
                                // adresa and adress hold the same value at this point, so the
                                // title built above and the one searched for here are identical.
                                if (f.Text == windowname + " (" + adress.ToString() + ")")
                                {
                                    f.WindowState = FormWindowState.Normal;
                                    f.BringToFront();
                                    opened = true;
                                    break;
                                }
                            }
                            if (opened)
                                break;

                            //Open module to working window
                            for (int i = 0; i < all.Length; i++)
                            {
                                string[] second = all[i].Split(b);
                                DgFormBlocks.Rows.Add(adress, second[0], second[1], adress);
                            }
                            BtConnect_Click(sender, e);
                            ReadingTimer.Enabled = true;

                            form.Show();

                            foreach (Form childs in this.OwnedForms)
                            {
                                childs.Close();
                            }

                            break;

                        }
                        else
                            // This is bordeline value just for last array in the modul
                            if (System.Convert.ToInt16(FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 6]) < System.Convert.ToInt16(m))
                            {
                                // if this is no module check md and add to the last position
                                // to the window (some module dont have md number)
                                if (fieldposition[fieldposition.Length - 1] == 0)
                                {
                                    break;
                                }

                                // Case 2, m is above the highest row's value. For example, if the
                                // highest row holds 8 and m = 9, the highest row is opened, with
                                // the same check for an already open window as in case 1.
                                FormConnecting fc = new FormConnecting();
                                fc.Owner = this;
                                fc.Show();
                                fc.Refresh();

                                char[] a = { ',' };
                                char[] b = { '-' };

                                string text = FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 2];

                                string[] all = text.Split(a);
                                Type classType = Type.GetType("Caldelio." + FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 1]);
                                Form form = (Form)Activator.CreateInstance(classType, this);

                                FormTransferChannel.ReadInField rifN = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                                string windowname = FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], rifN.FieldindexX];
                                if (windowname == "") { break; }
                                form.Text = windowname + " (" + adresa.ToString() + ")";

                                FormCollection fcollection = Application.OpenForms;
                                foreach (Form f in fcollection)
                                {
                                    if (f.Text == windowname + " (" + adress.ToString() + ")")
                                    {
                                        f.WindowState = FormWindowState.Normal;
                                        f.BringToFront();
                                        opened = true;
                                        break;
                                    }
                                }
                                if (opened)
                                    break;

                                //Open module to working window
                                for (int i = 0; i < all.Length; i++)
                                {
                                    string[] second = all[i].Split(b);
                                    DgFormBlocks.Rows.Add(adress, second[0], second[1], adress);
                                }
                                BtConnect_Click(sender, e);
                                ReadingTimer.Enabled = true;

                                form.Show();

                                foreach (Form childs in this.OwnedForms)
                                {
                                    childs.Close();
                                }

                                break;

                            }
                            else if (System.Convert.ToInt16(FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 6]) > System.Convert.ToInt16(m) &
                                System.Convert.ToInt16(FormMain.MODULENAME[fieldposition[0], 6]) < System.Convert.ToInt16(m))
                            {
                                // if this is no module check md and add to the last position
                                // to the window (some module dont have md number)
                                if (fieldposition[fieldposition.Length - 1] == 0)
                                {
                                    break;
                                }

                                // Case 3, m lies strictly between the end values. For example,
                                // with lowest 3, highest 8 and m = 5, the highest row is opened.
                                // If m equals an end value numerically but its text differs, such
                                // as "03" against 3, none of the cases applies and the final else
                                // ends the search with nothing opened.
                                FormConnecting fc = new FormConnecting();
                                fc.Owner = this;
                                fc.Show();
                                fc.Refresh();

                                char[] a = { ',' };
                                char[] b = { '-' };

                                string text = FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 2];

                                string[] all = text.Split(a);
                                Type classType = Type.GetType("Caldelio." + FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], 1]);
                                Form form = (Form)Activator.CreateInstance(classType, this);

                                FormTransferChannel.ReadInField rifN = new ReadInField(FormMain.MODULENAME, FormMain.programcompany);
                                string windowname = FormMain.MODULENAME[fieldposition[fieldposition.Length - 1], rifN.FieldindexX];
                                if (windowname == "") { break; }
                                form.Text = windowname + " (" + adresa.ToString() + ")";

                                FormCollection fcollection = Application.OpenForms;
                                foreach (Form f in fcollection)
                                {
                                    if (f.Text == windowname + " (" + adress.ToString() + ")")
                                    {
                                        f.WindowState = FormWindowState.Normal;
                                        f.BringToFront();
                                        opened = true;
                                        break;
                                    }
                                }
                                if (opened)
                                    break;

                                //Open module to working window
                                for (int i = 0; i < all.Length; i++)
                                {
                                    string[] second = all[i].Split(b);
                                    DgFormBlocks.Rows.Add(adress, second[0], second[1], adress);
                                }
                                BtConnect_Click(sender, e);
                                ReadingTimer.Enabled = true;

                                form.Show();

                                foreach (Form childs in this.OwnedForms)
                                {
                                    childs.Close();
                                }

                                break;

                            }
                            else break;

                    }
                    else if (error)
                        break;
                    else
                        if ((index == 9 | index == 10) & !retried)
                        {
                            // Columns 9 and 10 get one second attempt using the standard read when
                            // the first key matched no rows. A bad-quality read has already broken
                            // out before this point, so the retry follows only a good read with an
                            // unknown key. The retried flag limits it to a single attempt, after
                            // which the default window is used.
                            retried = true;
                            CreateAndRegisterVariablesAdressView(System.Convert.ToByte(adress), 0, (byte)2);
                            mDriver.UpdateItem(mStatusItem);
                            s = m101Variables[0].GetInt64(0, out attributes);
                            m = m101Variables[1].GetInt64(0, out attributes);
                            continue;
                        }
                        else
                        {
                            // if this is no module check md and add to the MODF 
                            //position to the window
                            FormDefaultModule m02 = new FormDefaultModule(this);

                            //Open module to working window
                            DgFormBlocks.Rows.Add(adress, 2, 2, adress);
                            BtConnect_Click(sender, e);
                            ReadingTimer.Enabled = true;

                            // On this path the default window is shown after connecting. On the
                            // empty-name path inside the foreach it is shown before the block row
                            // is added.
                            m02.Show();
                            break;
                        }
                }
                // Runs after every exit from the loop. It closes FormConnecting when a branch
                // broke out before its own cleanup, for example on an empty window name or an
                // already open window.
                foreach (Form childs in this.OwnedForms)
                {
                    childs.Close();
                }
            }
            catch (Exception err)
            {
                // Any exception from reading the device, the table lookups, number conversion or
                // form creation ends up here. The message is shown and nothing is rethrown.
                String message = Convert.ToString(err.Message);
                String title = Convert.ToString("Start form error");
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult result = MessageBox.Show(message, title, buttons);
            }
        }

        void LvModulControl_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // The address is the selected list index plus the start address, e.g.
                // TbStartAddress 10 with the third item (index 2) gives 12. With no selection or
                // non-numeric text, the exception is swallowed and nothing happens.
                this.showform(LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text), sender, e);
            }
            catch { }
        }



        /// <summary>
        /// Removes every DgFormBlocks row whose column 0 equals adress and sets kapacita[channel]
        /// to 0 for each row removed. When ReadingTimer is running, the rows are removed between
        /// StopReading and StartReading. When it is stopped, the last grid row is not examined.
        /// </summary>
        public void BlockRemove(int adress)
        {
            // lock the running code so none other cannot access it.                                     
            Monitor.Enter(this);

            if (ReadingTimer.Enabled)
            {
                StopReading();
                for (int i = 0; i < DgFormBlocks.Rows.Count; i++)
                {
                    if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[0].Value) == adress)
                    {
                        DgFormBlocks.Rows.RemoveAt(i);
                        FormTransferChannel.kapacita[channel] = 0;
                        // i-- makes up for RemoveAt moving the next row into index i, so
                        // neighbouring rows with the same address are all removed. For example,
                        // rows for 5, 5, 7 with adress 5 leave only the row for 7.
                        i--;
                    }
                }
                StartReading();
            }
            else
            {
                for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                {
                    if (Convert.ToInt16(DgFormBlocks.Rows[i].Cells[0].Value) == adress)
                    {
                        DgFormBlocks.Rows.RemoveAt(i);
                        FormTransferChannel.kapacita[channel] = 0;
                        i--;
                    }
                }
            }

            // If the program was started with a twelfth argument equal to "true", removing a block
            // quits the whole application. The Length check keeps args[11] within range.
            if (FormMain.args.Length > 11)
            {
                if (FormMain.args[11] == "true")
                    Application.Exit();
            }

            // Release the lock on the running code.                    
            Monitor.Exit(this);
        }

        /// <summary>
        /// The three page buttons only switch TcModul_Data pages: 0 here, 1 in BtAdressView_Click
        /// and 2 in BtSettings_Click. Selecting page 1 also autosizes columns through
        /// TcModul_Data_SelectedIndexChanged.
        /// </summary>
        void BtModulControl_Click(object sender, EventArgs e)
        {
            TcModul_Data.SelectedIndex = 0;
        }

        void BtAdressView_Click(object sender, EventArgs e)
        {
            TcModul_Data.SelectedIndex = 1;
        }

        void dataGridView4_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Stores the clicked row of dataGridView4 in the shared cell fields.
            // FormSetRegisterdec has no constructor arguments, so these fields must be set before
            // it is created. An empty cell is ignored.
            try
            {
            celly = dataGridView4.CurrentCellAddress.Y;
            // Columns 2 and 3 are taken in swapped order: column 3 goes to celldeci and column 2
            // goes to cellname.
            celladdress = dataGridView4.Rows[celly].Cells[0].Value.ToString();
            cellregister = dataGridView4.Rows[celly].Cells[1].Value.ToString();
            celldeci = dataGridView4.Rows[celly].Cells[3].Value.ToString();
            cellname = dataGridView4.Rows[celly].Cells[2].Value.ToString();
            FormSetRegisterdec frd = new FormSetRegisterdec();
            frd.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads a register description file for module address adresa from the folder in
        /// FormMain.SAVEDATA[43], but only when SAVEDATA[41] is "Checked". The result is a
        /// string[len + 1, 3] array whose row 0 holds channel, address and modulename and whose row
        /// n holds the entry with index n. It replaces any earlier ModulDesc entry for the same
        /// channel and address. If the file is missing, the old entry is still removed and nothing
        /// is added; other errors are ignored silently.
        /// </summary>
        private void LoadDescFromFileAutoload(int adresa, string filename, string modulename)
        {
            int description = 0;
            if (FormMain.SAVEDATA[41] == "Checked")
            {
                try
                {
                    // Entries are matched by their header row, [0,0] for the channel and [0,1] for
                    // the address, both as text. Only the first match is removed, because the loop
                    // stops right after Remove.
                    foreach (string[,] s in FormMain.ModulDesc)
                    {
                        if (s[0, 0] == channel.ToString() & s[0, 1] == adresa.ToString())
                        {
                            FormMain.ModulDesc.Remove(s);
                            break;
                        }
                    }

                    char[] s1 = { ';' };
                    string line = "";
                    if (File.Exists(FormMain.SAVEDATA[43] + "\\" + filename))
                    {
                        StreamReader file = new StreamReader(FormMain.SAVEDATA[43] + "\\" + filename);
                        string name = file.ReadLine();
                        string note = file.ReadLine().Replace(";", "");
                        int len = Convert.ToInt16(file.ReadLine().Replace(";", ""));
                        Description = new string[len + 1, 3];

                        Description[0, 0] = channel.ToString();
                        Description[0, 1] = adresa.ToString();
                        Description[0, 2] = modulename;

                        // The remaining lines have the form "index;text;text", and empty lines or
                        // lines containing // are skipped. For example, "3;A;B" makes row 3 {"3",
                        // "A", "B"}. Indexes must be between 1 and len: 0 overwrites the header,
                        // and an index above len throws, so the array is never added to ModulDesc.
                        while (line != null)
                        {
                            line = file.ReadLine();
                            if (line != null && line != "" && !line.Contains("//"))
                            {
                                description++;
                                string[] parts = line.Split(s1);
                                int index = Convert.ToInt16(parts[0]);

                                Description[index, 0] = index.ToString();
                                Description[index, 1] = parts[1];
                                Description[index, 2] = parts[2];
                            }
                        }
                        FormMain.ModulDesc.Add(Description);
                        file.Close();
                    }
                }
                catch
                {
                }

            }
        }

        private void LoadDescFromFileManual(int adresa, string filepath)
        {
            try
            {

                foreach (string[,] s in FormMain.ModulDesc)
                {
                    if (s[0, 0] == channel.ToString() & s[0, 1] == adresa.ToString())
                    {
                        FormMain.ModulDesc.Remove(s);
                        break;
                    }
                }

                char[] s1 = { ';' };
                string line = "";
                StreamReader file = new StreamReader(filepath);
                string name = file.ReadLine();
                int len = Convert.ToInt16(file.ReadLine());
                Description = new string[len + 1, 3];

                Description[0, 0] = channel.ToString();
                Description[0, 1] = adresa.ToString();
                Description[0, 2] = name;

                while (line != null)
                {
                    line = file.ReadLine();
                    if (line != null && line != "" && !line.Contains("//"))
                    {
                        string[] parts = line.Split(s1);
                        int index = Convert.ToInt16(parts[0]);

                        Description[index, 0] = index.ToString();
                        Description[index, 1] = parts[1];
                        Description[index, 2] = parts[2];
                    }
                }
                FormMain.ModulDesc.Add(Description);
                file.Close();
               }
               catch
               {
            string message = Convert.ToString("Bad description file format! ( " + filepath+" )");
            string title = Convert.ToString("Bad description file format!");
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            DialogResult result = MessageBox.Show(message, title, buttons);
               }
        }

        private void graphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            graph_demo.FormGraph gf = new graph_demo.FormGraph();
            gf.Show();
        }

        private void DgUserBlocks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 6 acts as a delete button for the clicked row. While reading is active, the
            // row is removed between BtDisconnect_Click and BtConnect_Click. Exceptions from
            // RemoveAt are swallowed.
            if (DgUserBlocks.CurrentCellAddress.X == 6)
            {
                try
                {
                    if (ReadingTimer.Enabled)
                    {
                        this.BtDisconnect_Click(sender, e);
                        DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                        this.BtConnect_Click(sender, e);
                    }
                    else
                    {
                        DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                    }
                }
                catch { }
            }
        }

        private void BtAddChannel_Click(object sender, EventArgs e)
        {
            // Adds an empty row for the address, register and num cells that the save handler
            // later checks as 16-bit integers.
            DgUserBlocks.Rows.Add();
        }

        private void DgFormBlocks_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 resets the clicked row's counters, columns 3 and 4, which are the same
            // cells the reset menu items clear for all rows.
            if (DgFormBlocks.CurrentCellAddress.X == 5)
            {
                DgFormBlocks.Rows[DgFormBlocks.CurrentCellAddress.Y].Cells[3].Value = 0;
                DgFormBlocks.Rows[DgFormBlocks.CurrentCellAddress.Y].Cells[4].Value = 0;
            }
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs every time the window loses focus, so FormMain.SAVEDATA slots 75, 77, 79 and 81
        /// always hold the latest position and size as text.
        /// </summary>
        private void FormTransferChannel_Deactivate(object sender, EventArgs e)
        {
            //Channel form location save
            FormMain.SAVEDATA[75] = this.Location.X.ToString();
            FormMain.SAVEDATA[77] = this.Location.Y.ToString();

            //Channel form size save
            FormMain.SAVEDATA[79] = this.Size.Width.ToString();
            FormMain.SAVEDATA[81] = this.Size.Height.ToString();
        }

        void TcModul_Data_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 1 is the page BtAdressView_Click selects, and its columns are autosized each
            // time it is shown.
            if (TcModul_Data.SelectedIndex == 1)
            {
                this.ColumnAutosize();
            }
        }

        /// <summary>
        /// The six reset handlers all stop before the last row of their grid. They clear column 3,
        /// column 4 or both: in DgFormBlocks for the three items without a suffix, and in
        /// DgUserBlocks for the three ending in 1.
        /// </summary>
        private void resetOKCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                DgFormBlocks.Rows[i].Cells[3].Value = 0;
        }

        private void resetErrorCounterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                DgFormBlocks.Rows[i].Cells[4].Value = 0;
        }

        private void resetCountersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                DgFormBlocks.Rows[i].Cells[3].Value = 0;
            for (int i = 0; i < DgFormBlocks.Rows.Count - 1; i++)
                DgFormBlocks.Rows[i].Cells[4].Value = 0;
        }

        private void resetOKCounterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                DgUserBlocks.Rows[i].Cells[3].Value = 0;
        }

        private void resetErrorCounterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                DgUserBlocks.Rows[i].Cells[4].Value = 0;
        }

        private void resetCountersToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                DgUserBlocks.Rows[i].Cells[3].Value = 0;
            for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                DgUserBlocks.Rows[i].Cells[4].Value = 0;
        }

        private void openBlockListToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // FileName is cleared so the dialog does not preselect the previous file. On OK, the
            // current user block list is replaced rather than merged.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Caldelio block list (*.dbl)|*.dbl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                DgUserBlocks.Rows.Clear();
                Stream file = openFileDialog1.OpenFile();
                LoadUserBlockListAuto(new StreamReader(file));

            }
        }

        /// <summary>
        /// Reads at most 100 lines of "address;register;num" into DgUserBlocks columns 0 to 2, e.g.
        /// "5;100;10". At end of file ReadLine returns null and Split throws, which ends the loop.
        /// A line with fewer than three fields ends it the same way, dropping any later lines.
        /// Fields after the third are ignored.
        /// </summary>
        private void LoadUserBlockListAuto(StreamReader file)
        {
            char[] s = { ';' };

            for (int i = 0; i < 100; i++)
            {
                string[] second;
                try
                {
                    second = file.ReadLine().Split(s);
                    DgUserBlocks.Rows.Add(second[0], second[1], second[2]);
                }
                catch
                {
                    break;
                }
            }
            file.Close();
        }

        private void saveBlockListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Block list (*.dbl)|*.dbl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = saveFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                //lock the running code so none other cannot access it.                                     
                Monitor.Enter(this);
                // Each row except the last is written as "address;register;num" using the cell
                // text. The Convert.ToInt16 calls only check that every cell is a 16-bit integer.
                // A row with an empty or invalid cell, such as 70000, is left out and reported by
                // its row index, while the remaining rows are still written.
                Stream file = saveFileDialog1.OpenFile();
                StreamWriter save = new StreamWriter(file);

                for (int i = 0; i < DgUserBlocks.Rows.Count - 1; i++)
                {
                    try
                    {
                        var adress = DgUserBlocks.Rows[i].Cells[0].Value.ToString();
                        var adressC = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[0].Value);
                        var register = DgUserBlocks.Rows[i].Cells[1].Value.ToString();
                        var registerC = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[1].Value);
                        var num = DgUserBlocks.Rows[i].Cells[2].Value.ToString();
                        var numC = Convert.ToInt16(DgUserBlocks.Rows[i].Cells[2].Value);
                        save.WriteLine(adress + ";" + register + ";" + num);
                    }
                    catch
                    {
                        string message = Convert.ToString("Bad format of value in row " + i.ToString());
                        string title = Convert.ToString("Bad format of value!");
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult zresult = MessageBox.Show(message, title, buttons);
                    }
                }
                save.Close();
            }
        }

        private void removeSelectedBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the current row only when the grid has more than one row. With no
                // current cell, Y is -1, RemoveAt throws and the catch ignores it. While reading
                // is active, the same disconnect, remove, connect order as DgUserBlocks_CellClick
                // is used.
                if (DgUserBlocks.CurrentCellAddress.Y < DgUserBlocks.Rows.Count & DgUserBlocks.Rows.Count != 1)
                {
                    if (ReadingTimer.Enabled)
                    {
                        this.BtDisconnect_Click(sender, e);
                        DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                        this.BtConnect_Click(sender, e);
                    }
                    else
                    {
                        DgUserBlocks.Rows.RemoveAt(DgUserBlocks.CurrentCellAddress.Y);
                    }
                }
            }
            catch
            {
            }
        }

        private void editSelectedValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the current dataGridView4 row the same way as the double-click handler,
                // but is started from the menu.
                celly = dataGridView4.CurrentCellAddress.Y;
                celladdress = dataGridView4.Rows[celly].Cells[0].Value.ToString();
                cellregister = dataGridView4.Rows[celly].Cells[1].Value.ToString();
                celldeci = dataGridView4.Rows[celly].Cells[3].Value.ToString();
                cellname = dataGridView4.Rows[celly].Cells[2].Value.ToString();
                FormSetRegisterdec frd = new FormSetRegisterdec();
                //Open value edit dialog
                frd.Show();
            }
            catch
            {

            }
        }

        private void webSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the host stored in column 1 of FormMain.COMCHANNEL for this channel in the
            // default web browser.
            System.Diagnostics.Process.Start("http://" + FormMain.COMCHANNEL[channel, 1]);
        }

        private void modbusSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // showform catches its own errors, so this message appears only when nothing is
                // selected or TbStartAddress is not a number.
                this.showform(LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text), sender, e);
            }
            catch
            {
                MessageBox.Show("Module is not selected!");
            }
        }

        private void uploadRegisterListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Upload and download differ only in the last FormRegisterList argument, which is
                // true here and false in the download item. The module is passed as "Unknown
                // module" together with the computed address and this channel.
                int adress = LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text);
                FormRegisterList listform = new FormRegisterList(this, "Unknown module", adress, channel, true);
                listform.Show();
            }
            catch
            {
                MessageBox.Show("Module is not selected!");
            }
        }

        private void downloadRegisterListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                int adress = LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text);
                FormRegisterList listform = new FormRegisterList(this, "Unknown module", adress, channel, false);
                listform.Show();
            }
            catch
            {
                MessageBox.Show("Module is not selected!");
            }
        }


        private void assignRegistersDescriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is chosen before the selection is checked, so with no module selected
                // the message appears after the dialog closes. LoadDescFromFileManual reports its
                // own format errors.
                openFileDialog1.FileName = "";
                openFileDialog1.Filter = "Description file (*.ddf)|*.ddf|Text files (*.txt)|*.txt|All files (*.*)|*.*";
                DialogResult result = openFileDialog1.ShowDialog();

                if (result == DialogResult.OK) // Test result.
                {
                    Stream file = openFileDialog1.OpenFile();
                    LoadDescFromFileManual(LvModulControl.SelectedIndices[0] + Convert.ToInt32(TbStartAddress.Text), openFileDialog1.FileName.ToString());
                }
            }
            catch
            {
                MessageBox.Show("Module is not selected!");
            }
        }

        private void openAsToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void openAsToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            // FindForOpenAs runs every time the dropdown opens, before its items are shown.
            FindForOpenAs();
        }

        private void toolStripTextBoxFilter_Click(object sender, EventArgs e)
        {
            // Clears the box on click only while its text still contains the word "filter", so
            // typed text without that word is kept.
            if (toolStripTextBoxFilter.Text.Contains("filter"))  toolStripTextBoxFilter.Text = "";
        }

        private void searchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.BtSearchModul_Click(sender, e);
        }

        private void DgFormBlocks_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Fills SENDDATA from a register list file of two numbers per line separated by ';'. It
        /// works in two passes: the first counts the lines to size the array, and the second
        /// reopens the file and parses each line.
        /// </summary>
        private void BtSendDataOpenFile_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.InitialDirectory = Application.StartupPath.ToString();
            openFileDialog1.Filter = "Register list (*.drl)|*.drl|Text files (*.txt)|*.txt|All files (*.*)|*.*";
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK) // Test result.
            {
                Stream file = openFileDialog1.OpenFile();
                StreamReader reader = new StreamReader(file);
                int rows = 0;
                // Counting reads one line ahead, so rows equals the number of lines: a 3-line file
                // gives rows = 3, and an empty file gives rows = 0.
                string line = reader.ReadLine();
                while (line != null)
                {
                    line = reader.ReadLine();
                    rows++;
                }
                reader.Close();

                SENDDATA = new Int64[rows, 2]; ;


                Stream f = openFileDialog1.OpenFile();
                StreamReader read = new StreamReader(f);
                char[] s = { ';' };
                // A line that fails to parse keeps 0 in both columns of its SENDDATA row, so row i
                // always corresponds to line i of the file.
                for (int i = 0; i < rows; i++)
                {
                    try
                    {
                        string[] second = read.ReadLine().Split(s);
                        SENDDATA[i, 0] = Convert.ToInt64(second[0]);
                        SENDDATA[i, 1] = Convert.ToInt64(second[1]);
                    }
                    catch
                    {
                    }

                }
            }
        }

        private void replicateValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the current row the same way as the edit item, but the fields are used
                // by FormSetReplicate.
                celly = dataGridView4.CurrentCellAddress.Y;
                celladdress = dataGridView4.Rows[celly].Cells[0].Value.ToString();
                cellregister = dataGridView4.Rows[celly].Cells[1].Value.ToString();
                celldeci = dataGridView4.Rows[celly].Cells[3].Value.ToString();
                cellname = dataGridView4.Rows[celly].Cells[2].Value.ToString();
                FormSetReplicate frr = new FormSetReplicate();
                frr.Show();
            }
            catch
            {

            }
        }

        private void BtSettings_Click(object sender, EventArgs e)
        {
            this.TcModul_Data.SelectedIndex = 2;
        }

        private void autosizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ColumnAutosize();
        }

        private void BtStopSearch_Click(object sender, EventArgs e)
        {
            // Moving scanadres to endaddress makes a loop that runs while scanadres is at most
            // endaddress, like the one in BtSearchAndOpen_Click, reach its last pass.
            scanadres = endaddress;
            BtSearchModul.Visible = true;
            BtStopSearch.Visible = false;
        }

        /// <summary>
        /// Runs the scan through scandomat, restores the buttons, then calls showform for every
        /// address from startaddress to endaddress inclusive. For example, 1 to 3 opens or
        /// activates windows for 1, 2 and 3. Each showform call handles its own errors, so one
        /// failing address does not stop the rest.
        /// </summary>
        private void BtSearchAndOpen_Click(object sender, EventArgs e)
        {
            BtSearchModul.Visible = false;
            BtStopSearch.Visible = true;
            LvModulControl.Items.Clear();
            scandomat();
            BtSearchModul.Visible = true;
            BtStopSearch.Visible = false;
            scanadres = startaddress;

            for (; scanadres < endaddress + 1; scanadres++)
            {
                showform(scanadres, sender, e);
            }
        }
    }
}
