using System;
using System.Collections.Generic;

namespace Ac.AppApi.Models.Menu
{
    /// <summary>A dock menu: its groups in display order.</summary>
    [Serializable]
    public class DocableMenu
    {
        public List<DocableMenuGroup> MenuGroups { get; } = new List<DocableMenuGroup>();
    }
}
