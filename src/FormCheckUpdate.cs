/*
 * Shows a small dialog that, on load, lists an FTP update directory anonymously, picks the highest
 * version number found in matching file names, and then either offers that file for download or
 * reports that nothing newer exists. The version parsed from each name is compared with the
 * running assembly's version, on four parts when the constructor got a true beta flag and on three
 * otherwise. The winning entry name is kept in files[99], which the Yes button later passes to
 * Download along with a path chosen in a save dialog. Download and the change-log buttons reuse
 * the reqFTP, response and outputStream fields that the listing step also uses, and each call
 * overwrites them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace Caldelio
{
    public class FormCheckUpdate : Form
    {
        /// <summary>
        /// Only slot 99 is read or written; it holds the listing entry with the highest version
        /// seen so far and stays null when no matching entry parsed.
        /// </summary>
        string[] files = new string[100];
        string line;
        /// <summary>
        /// Version of the running assembly, set in the constructor and used as the baseline that a
        /// listed file must exceed.
        /// </summary>
        Version programver;
        /// <summary>
        /// When true, all four version parts are compared, so a newer revision alone counts as an
        /// update; when false, only major, minor and build are compared.
        /// </summary>
        bool beta;        

        /// <summary>
        /// reqFTP, response and outputStream are fields, not locals, so the catch blocks in
        /// Download can close or abort whatever the failed attempt had opened.
        /// </summary>
        FtpWebRequest reqFTP;

        WebResponse response;

        StreamReader reader;

        FileStream outputStream;

        private Label LbInfo;

        private Button BtYES;
        private Button BtNO;
        private Button ChangeLogEN;
        private Button ChangeLogCZ;

        private IContainer components = null;

        /// <summary>
        /// The version comes from the executing assembly's metadata; the check itself does not
        /// start until the form's Load event.
        /// </summary>
        public FormCheckUpdate(bool Beta)
        {
            InitializeComponent();

            Assembly asm = Assembly.GetExecutingAssembly();
            AssemblyName name = asm.GetName();            
            programver = name.Version;
            beta = Beta;            
        }

        private void FormCheckUpdate_Load(object sender, EventArgs e)
        {
            // Runs the check synchronously on the UI thread; the form starts minimized and is
            // restored only in the branches that set WindowState to Normal.
            CheckNewModComTool();
        }

        public void CheckNewModComTool()
        {
            try
            {
                // ListDirectory returns bare names, one per line, which the loop below reads until
                // ReadLine returns null.
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://updates.example/MIDAM-CD/Software/Caldelio/"));
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential("anonymous", "anonymous@example.com");
                reqFTP.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;

                response = reqFTP.GetResponse();

                reader = new StreamReader(response.GetResponseStream());                

                line = reader.ReadLine();
                Version newest = beta ? programver : new Version(programver.Major, programver.Minor, programver.Build);
                while (line != null)
                {
                    char[] charSeparators = new char[] { '_', '.' };
                    // Splitting on underscore and dot turns a name of the form X_1.2.3.4.zip into
                    // X, 1, 2, 3, 4, zip, so words[1] to words[4] are the version parts.
                    string[] words = line.Split(charSeparators);
                    // Names without the filter text are skipped; matching names whose parts are
                    // missing or not numeric throw inside the inner try and are ignored, so one
                    // malformed entry does not stop the scan.
                    if (line.Contains("Caldelio"))
                    {
                        try
                        {
                            if (beta)
                            {
                                // A three-part name fails here, because words[4] is then the file
                                // extension.
                                Version newversion = new Version(Convert.ToInt32(words[1]), Convert.ToInt32(words[2]), Convert.ToInt32(words[3]), Convert.ToInt32(words[4]));

                                // Strictly greater, so when several entries share the highest
                                // version the first one listed is kept.
                                if (newversion > newest)
                                {
                                    newest = newversion;
                                    files[99] = line;
                                }
                            }
                            else
                            {
                                Version newversion = new Version(Convert.ToInt32(words[1]), Convert.ToInt32(words[2]), Convert.ToInt32(words[3]));

                                if (newversion > newest)
                                {
                                    newest = newversion;
                                    files[99] = line;
                                }
                            }
                        }
                        catch { }
                    }
                    line = reader.ReadLine();
                }

                // A non-null value here always came from a line that passed the filter.
                if (files[99] != null && files[99].Contains("Caldelio"))
                {   
                    try
                    {
                        // If the updater executable in the startup folder starts, the application
                        // is asked to exit; if starting it throws, execution falls through to
                        // offering the download in this dialog.
                        Process.Start(Application.StartupPath + "\\UpdateModComTool.exe");
                        Application.Exit();
                    }
                    catch { }

                    LbInfo.Text = "Download new version: " + files[99] + " ?";
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.BringToFront();
                }
                else
                {
                    // FormMain.checkfromform decides between reporting the result in this dialog
                    // and closing silently, both here and in the outer catch.
                    if (FormMain.checkfromform)
                    {
                        LbInfo.Text = "No new version!";
                        BtYES.Visible = false;
                        ChangeLogEN.Visible = false;
                        ChangeLogCZ.Visible = false;
                        BtNO.Text = "Close";
                    }
                    else
                    {
                        this.Close();
                    }
                }                

                // Reader and response are closed only on this path; any exception earlier jumps
                // straight to the outer catch.
                reader.Close();
                response.Close();
            }
            catch
            {           
                // Any failure of the listing request or of reading it ends here and is reported as
                // no version found.
                if (FormMain.checkfromform)
                {
                    LbInfo.Text = "New version not founded!";
                    BtYES.Visible = false;
                    ChangeLogEN.Visible = false;
                    ChangeLogCZ.Visible = false;
                    BtNO.Text = "Close";
                    this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    this.BringToFront();
                }
                else
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Copies one remote file from the update directory to filePath, making up to three
        /// attempts with a 2000 ms pause between them; only the third failure is reported, by a
        /// message box with the exception text.
        /// </summary>
        private void Download(string filePath, string fileName)
        {
            try
            {
                // FileMode.Create truncates any existing file, so each attempt restarts the file
                // from empty rather than appending to a partial copy.
                outputStream = new FileStream(filePath, FileMode.Create);
                reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://updates.example/MIDAM-CD/Software/Caldelio/" + fileName));
                reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                reqFTP.UseBinary = true;
                reqFTP.Credentials = new NetworkCredential("anonymous", "anonymous@example.com");

                response = reqFTP.GetResponse();
                Stream ftpStream = response.GetResponseStream();

                long cl = response.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];

                // Read returns 0 only at the end of the stream, so the loop copies 2048-byte
                // chunks and writes just readCount bytes of the last, shorter one.
                readCount = ftpStream.Read(buffer, 0, bufferSize);                

                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);                    
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }

                ftpStream.Close();
                outputStream.Close();
                response.Close();
                reqFTP.Abort();
            }
            catch
            {
                // The partial file is closed so the next attempt can reopen the same path, and
                // Abort releases the connection before the pause.
                if (outputStream != null)
                    outputStream.Close();
                reqFTP.Abort();

                // Blocks the calling thread, which is the UI thread when reached from the click
                // handlers, for 2 seconds.
                Thread.Sleep(2000);

                try
                {
                    outputStream = new FileStream(filePath, FileMode.Create);
                    reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://updates.example/MIDAM-CD/Software/Caldelio/" + fileName));
                    reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                    reqFTP.UseBinary = true;
                    reqFTP.Credentials = new NetworkCredential("anonymous", "anonymous@example.com");

                    response = reqFTP.GetResponse();
                    Stream ftpStream = response.GetResponseStream();

                    long cl = response.ContentLength;
                    int bufferSize = 2048;
                    int readCount;
                    byte[] buffer = new byte[bufferSize];

                    readCount = ftpStream.Read(buffer, 0, bufferSize);                

                    while (readCount > 0)
                    {
                        outputStream.Write(buffer, 0, readCount);                    
                        readCount = ftpStream.Read(buffer, 0, bufferSize);
                    }

                    ftpStream.Close();
                    outputStream.Close();
                    response.Close();
                    reqFTP.Abort();
                }
                catch
                {
                    if (outputStream != null)
                        outputStream.Close();
                    reqFTP.Abort();

                    Thread.Sleep(2000);

                    try
                    {
                        outputStream = new FileStream(filePath, FileMode.Create);
                        reqFTP = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://updates.example/MIDAM-CD/Software/Caldelio/" + fileName));
                        reqFTP.Method = WebRequestMethods.Ftp.DownloadFile;
                        reqFTP.UseBinary = true;
                        reqFTP.Credentials = new NetworkCredential("anonymous", "anonymous@example.com");

                        response = reqFTP.GetResponse();
                        Stream ftpStream = response.GetResponseStream();

                        long cl = response.ContentLength;
                        int bufferSize = 2048;
                        int readCount;
                        byte[] buffer = new byte[bufferSize];

                        readCount = ftpStream.Read(buffer, 0, bufferSize);                

                        while (readCount > 0)
                        {
                            outputStream.Write(buffer, 0, readCount);                    
                            readCount = ftpStream.Read(buffer, 0, bufferSize);
                        }

                        ftpStream.Close();
                        outputStream.Close();
                        response.Close();
                        reqFTP.Abort();
                    }
                    catch (Exception ex)
                    {
                        if (outputStream != null)
                            outputStream.Close();
                        reqFTP.Abort();

                        // After the third failure the error is shown and the method returns
                        // normally, so callers cannot tell success from failure.
                        MessageBox.Show(ex.Message);
                    }
                }                
            }
        }

        private void ChangeLogEN_Click(object sender, EventArgs e)
        {
            // The change log is saved next to the executable and then opened with the application
            // the shell associates with .txt files.
            Download(Application.StartupPath.ToString() + "\\changelogen.txt", "changelogen.txt");
            Process.Start(Application.StartupPath.ToString() + "\\changelogen.txt");
        }

        private void BtYES_Click(object sender, EventArgs e)
        {
            // The dialog is prefilled with the remote file name, which Download also uses to build
            // the remote URI.
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.FileName = files[99];
            saveDialog.Filter = "Archive files (*.zip)|*.zip|All files (*.*)|*.*";

            DialogResult dr = saveDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                Download(saveDialog.FileName.ToString(), files[99]);
            }

            // The form closes whether the user saved or cancelled.
            Close();
        }

        private void BtNO_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChangeLogCZ_Click(object sender, EventArgs e)
        {
            // Same flow as the English log, with its own local file name.
            Download(Application.StartupPath.ToString() + "\\changelogcz.txt", "changelogcz.txt");
            Process.Start(Application.StartupPath.ToString() + "\\changelogcz.txt");
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose rather than from a finalizer;
        /// the base Form releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the form starts minimized with a "Checking updates..." label, and Load
        /// is wired to start the check.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCheckUpdate));
            this.LbInfo = new Label();
            this.BtYES = new Button();
            this.BtNO = new Button();
            this.ChangeLogEN = new Button();
            this.ChangeLogCZ = new Button();
            this.SuspendLayout();
            // 
            // LbInfo
            // 
            this.LbInfo.AutoSize = true;
            this.LbInfo.Location = new Point(6, 24);
            this.LbInfo.Name = "LbInfo";
            this.LbInfo.Size = new Size(102, 13);
            this.LbInfo.TabIndex = 0;
            this.LbInfo.Text = "Checking updates...";
            // 
            // BtYES
            // 
            this.BtYES.Location = new Point(9, 62);
            this.BtYES.Name = "BtYES";
            this.BtYES.Size = new Size(115, 23);
            this.BtYES.TabIndex = 1;
            this.BtYES.Text = "Yes";
            this.BtYES.UseVisualStyleBackColor = true;
            this.BtYES.Click += new EventHandler(this.BtYES_Click);
            // 
            // BtNO
            // 
            this.BtNO.Location = new Point(9, 91);
            this.BtNO.Name = "BtNO";
            this.BtNO.Size = new Size(115, 23);
            this.BtNO.TabIndex = 1;
            this.BtNO.Text = "No";
            this.BtNO.UseVisualStyleBackColor = true;
            this.BtNO.Click += new EventHandler(this.BtNO_Click);
            // 
            // ChangeLogEN
            // 
            this.ChangeLogEN.Location = new Point(130, 62);
            this.ChangeLogEN.Name = "ChangeLogEN";
            this.ChangeLogEN.Size = new Size(115, 23);
            this.ChangeLogEN.TabIndex = 1;
            this.ChangeLogEN.Text = "View change log EN";
            this.ChangeLogEN.UseVisualStyleBackColor = true;
            this.ChangeLogEN.Click += new EventHandler(this.ChangeLogEN_Click);
            // 
            // ChangeLogCZ
            // 
            this.ChangeLogCZ.Location = new Point(130, 91);
            this.ChangeLogCZ.Name = "ChangeLogCZ";
            this.ChangeLogCZ.Size = new Size(115, 23);
            this.ChangeLogCZ.TabIndex = 1;
            this.ChangeLogCZ.Text = "View change log CZ";
            this.ChangeLogCZ.UseVisualStyleBackColor = true;
            this.ChangeLogCZ.Click += new EventHandler(this.ChangeLogCZ_Click);
            // 
            // FormCheckUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(252, 121);
            this.Controls.Add(this.ChangeLogCZ);
            this.Controls.Add(this.ChangeLogEN);
            this.Controls.Add(this.BtNO);
            this.Controls.Add(this.BtYES);
            this.Controls.Add(this.LbInfo);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCheckUpdate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Checking updates...";
            this.WindowState = FormWindowState.Minimized;
            this.Load += new EventHandler(this.FormCheckUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
