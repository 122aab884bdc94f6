using System.Drawing;
using System.Linq;
using Ac.Products;
using Ac.Revit.Menu;

namespace IxneVio.Revit.SmartDimensions
{
    /// <summary>This add-in's component of the current package.</summary>
    public static class CurrentComponent
    {
        public static Component Component => CurrentPackage.Package?.Components.FirstOrDefault(c => c.Definition.Id == CurrentComponentId.Id);

        /// <summary>The main button's (blank) icon, marked with the update icon when an update is required.</summary>
        public static void SetBitmapForMainButton(DropDownButton button, bool updateRequired)
        {
            var image = new Bitmap(32, 32);
            if (updateRequired)
                using (var g = Graphics.FromImage(image))
                    g.DrawImage(Properties.Resources.RecommendedUpdate, 16, 16);
            button.LargeImage = image;
            button.Image = new Bitmap(image, 16, 16);
        }
    }
}
