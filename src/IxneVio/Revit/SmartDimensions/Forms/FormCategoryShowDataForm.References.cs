using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace IxneVio.Revit.SmartDimensions.Forms
{
    public partial class FormCategoryShowDataForm : Form
    {
        /// <summary>
        /// The element a picked or geometry reference belongs to.
        /// </summary>
        public static Element GetElementFromReference(Reference reference, Document doc)
        {
            return doc.GetElement(reference);
        }

        public static Element GetElementFromReference(Reference reference, UIApplication uiApp)
        {
            return GetElementFromReference(reference, uiApp.ActiveUIDocument.Document);
        }
    }
}
