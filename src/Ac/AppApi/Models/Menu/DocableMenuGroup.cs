using System;
using System.Collections.Generic;

namespace Ac.AppApi.Models.Menu
{
    [Serializable]
    public class DocableMenuGroup
    {
        public DocableMenuGroupDefinition Definition { get; } = new DocableMenuGroupDefinition();
        public List<DockableMenuItem> MenuItems { get; } = new List<DockableMenuItem>();
    }
}
