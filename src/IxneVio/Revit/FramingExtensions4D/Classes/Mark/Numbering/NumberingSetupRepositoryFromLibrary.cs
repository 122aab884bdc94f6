/*
 * Stores and loads NumberingSetupConfiguration records through the generic repository, in a
 * "Numbering Setup Configurations" folder under the metric or imperial component library path.
 */
using System.IO;
using IxneVio.Utilities.AppDomainUtils;
using IxneVio.Repository.Repositories.Implementations;

namespace IxneVio.Revit.FramingExtensions4D.Classes.Mark.Numbering
{
    public class NumberingSetupRepositoryFromLibrary : GenericRepository<NumberingSetupConfiguration>
    {
        public NumberingSetupRepositoryFromLibrary() : base(true) { }

        public override string GetPath() => Path.Combine(ConfigAppDomain.GetComponentLibaryPathToMetricOrImperial(), "Numbering Setup Configurations");
    }
}
