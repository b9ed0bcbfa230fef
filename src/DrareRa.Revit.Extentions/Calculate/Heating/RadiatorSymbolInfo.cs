/*
 * Bundles a Revit family symbol with its power and length values, and renders all three as one
 * semicolon-separated text line.
 */
using Autodesk.Revit.DB;

namespace DrareRa.Revit.Extentions.Calculate.Heating
{
	public class RadiatorSymbolInfo
	{
		public FamilySymbol symbol;
		public double Power;
		public double Length;

		public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
		{
			this.symbol = symbol;
			this.Power = Power;
			this.Length = Length;

		}

		public override string ToString()
		{
			// Only the symbol's Id is printed, so a null symbol throws here.
			return $"symbolId={symbol.Id};Power={Power};Length={Length}";
		}
	}
}
