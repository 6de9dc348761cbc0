// Stand-in for the outside library ESG.RcWare.SCADA.Runtime (data updating): the items that a
// driver updates and the lists in which they are registered with it.
using System.Collections.Generic;
using ESG.RcWare.SCADA.Runtime.Shared.Data;

namespace ESG.RcWare.SCADA.Runtime.Shared.DataUpdating
{
    /// <summary>One variable as a driver updates it.</summary>
    public class UpdaterItem
    {
        public UpdaterItem(CommunicationVariable variable)
        {
            Variable = variable;
        }

        public CommunicationVariable Variable { get; private set; }

        /// <summary>The list the item was registered in; its items share the reads of each other.</summary>
        internal UpdaterItemsList RegisteredList { get; set; }
    }

    /// <summary>Items registered together with a driver.</summary>
    public class UpdaterItemsList : List<UpdaterItem>
    {
    }
}
