/*
 * Data shapes for tooltip help: one entry per product, area and key, and the list of entries with
 * its last sync time and offline flag, stored as XML.
 */
using System;
using System.Collections.Generic;

namespace IxneVio.CommonControls.UI.ToolTipModlessWindow
{
    public class HelpItem
    {
        public string ProductName { get; set; }
        public string Key { get; set; }
        public string AreaName { get; set; }
        public string Content { get; set; }        
    }

    public class HelpItemsList
    {
        public DateTime? LastSyncDate { get; set; }
        public bool IsOfflineMode { get; set; }
        public List<HelpItem> Items { get; set; }
    }
}
