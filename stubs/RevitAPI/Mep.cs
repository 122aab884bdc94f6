// Stand-in for the Revit host: the members the other parts' plain classes use (tags, MEP fittings).
namespace Autodesk.Revit.DB
{
    public partial class IndependentTag : Element { }

    public enum PartType { Undefined, Normal, Elbow, Tee, Transition, Cross, Cap, Union }

    public abstract partial class MEPModel { }

    public partial class FamilyInstance
    {
        public MEPModel MEPModel { get; set; }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public partial class MechanicalFitting : MEPModel
    {
        public PartType PartType { get; set; }
    }
}
