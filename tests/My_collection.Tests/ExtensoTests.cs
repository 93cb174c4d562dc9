/*
 * Checks that extenso.valExtenso spells amounts as Portuguese words from plural and singular unit
 * names, with cents, and puts "Menos" before negatives, including amounts below one unit.
 */
using MoedaExtenso;
using Xunit;

namespace My_collection.Tests
{
	public class ExtensoTests
	{
		[Fact]
		public void WritesAmountWithCents()
		{
			Assert.Equal("Trinta e sete euros e três cêntimos", new extenso().valExtenso(37.03, "euros", "euro"));
		}

		[Fact]
		public void NegativeAmountKeepsItsUnitsAndCents()
		{
			Assert.Equal("Menos trinta e sete euros e três cêntimos", new extenso().valExtenso(-37.03, "euros", "euro"));
			Assert.Equal("Menos cinquenta cêntimos", new extenso().valExtenso(-0.5, "euros", "euro"));
		}
	}
}
