/*
 * Implements ICutsPrecollector by ignoring its inputs and returning the Cuts list, which stays
 * empty unless assigned.
 */
using System.Collections.Generic;
using DrareRa.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using DrareRa.GeometryAnalyzer.Models;

namespace DrareRa.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;

public class CutsPrecollectorEmpty : ICutsPrecollector
{
    public List<CutInfo> Cuts { get; set; } = new();

    public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
    {
        // Returns the stored list itself, so callers that modify the result also modify Cuts.
        return Cuts;
    }
}
