/*
 * Declares the FaceInfo model type, which has no members.
 */
namespace DrareRa.GeometryAnalyzer.Models;

public class FaceInfo
{
}
