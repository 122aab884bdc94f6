/*
 * Implements ICutsPrecollector by ignoring its inputs and returning whatever list Cuts holds,
 * which is empty unless assigned.
 */
using IxneVio.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using IxneVio.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace IxneVio.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();
        /// <summary>
        /// Hands back the Cuts instance itself, so a caller's edits to the result change Cuts.
        /// </summary>
        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur) => Cuts;
    }
}
