/*
 * Spells out a money amount in Portuguese words. For example, 1200.5 with "Euros"/"Euro" becomes
 * "Mil e duzentos euros e cinquenta cêntimos". The whole part is cut into three-digit groups, and
 * each group is named from fixed word tables plus its scale word. The groups are joined and the
 * currency name is added. The method then calls itself on the cents with a cent-unit name and
 * appends that text after " e ". Only the first letter of the result is upper case, and an amount
 * of zero gives an empty string.
 */
using System;

/// <summary>
/// Transforma valores monetários em extensos
/// 
/// Escreve por extenso um valor monetário. 
/// "37.03" => "Trinta e sete euros e três cêntimos"
/// 
/// </summary>

namespace MoedaExtenso
{
    public class extenso
    {
        /// <summary>
        /// MoedaSingular is used only when the whole part is exactly 1. Any value other than
        /// escudos names the cents "Cêntimos".
        /// </summary>
        public string valExtenso(double valor, string MoedaPlural, string MoedaSingular)
        {
            string Strval = "";
            string strRetorno = "";
            bool boolNegativo;
            string strDecimal = "";
            int iNumber;
            // Indexed directly by a value from 0 to 19. Index 0 is empty so that a zero remainder
            // adds no word.
            string[] strNumsDizia = new string[20] {"","Um","Dois","Três","Quatro","Cinco","Seis","Sete",
				"Oito","Nove","Dez","Onze","Doze","Treze","Quatorze","Quinze","Dezesseis",
				"Dezessete","Dezoito","Dezenove"};
            // Indexed by the tens digit. Entries 0 and 1 are empty because values under 20 come
            // from strNumsDizia instead.
            string[] strNumsDezenas = new string[10] {"","","Vinte","Trinta","Quarenta","Cinquenta","Sessenta","Setenta",
				"Oitenta","Noventa"};
            string[] strNumsCentenas = new string[10] {"","Cento","Duzentos","Trezentos","Quatrocentos","Quinhentos","Seiscentos",
				"Setecentos","Oitocentos","Novecentos"};
            // Scale words indexed by a group's position counted from the right, so 0 means no
            // scale and 1 means thousands. The singular list is used only for a group equal to 1,
            // and strNumsMilP for every other group.
            string[] strNumsMil = new string[7] {"", " Mil", " Milhão", " Milhar de milhão", " Bilhão", 
				" Trilhão", " Quatrilhão"};
            string[] strNumsMilP = new string[7] {"", " Mil", " Milhões", " Milhares de milhão", " Bilhões", 
				" Trilhões", " Quatrilhões"};
            if (valor < 0)
            {
                boolNegativo = true;
            }
            else
            {
                boolNegativo = false;
            }
            // Only the whole part is spelled here, with the sign kept in boolNegativo. The
            // fraction is handled after the loop.
            double dblVal = Math.Floor(Math.Abs(valor));
            if (dblVal > 0)
            {
                // Zero-padding to 18 digits puts every three-digit group at a fixed offset. For
                // example, 1200 becomes fifteen zeros followed by 001200.
                Strval = dblVal.ToString("000000000000000000");
                // The loop visits i = 0, 3, …, 15, which is six groups. (18 - i) / 3 - 1 turns i =
                // 15 into scale 0, i = 12 into scale 1 (" Mil") and i = 0 into scale 5.
                for (int i = 0; i < 17; i += 3)
                {
                    strDecimal = "";
                    iNumber = Convert.ToInt32(Strval.Substring(i, 3));
                    if (iNumber > 0)
                    {
                        if (iNumber == 1)
                        {
                            // A thousands group of 1 reads "Mil" rather than "Um Mil". Its leading
                            // space is removed by the final Trim.
                            if (strNumsMil[(18 - i) / 3 - 1] == " Mil")
                            {
                                strDecimal = strNumsMil[(18 - i) / 3 - 1];
                            }
                            else
                            {
                                strDecimal = "Um" + strNumsMil[(18 - i) / 3 - 1];
                            }
                        }
                        else if (iNumber == 100)
                        {
                            // Only exactly 100 is "Cem". Other hundreds use "Cento", so 150 reads
                            // "Cento e Cinquenta".
                            strDecimal = "Cem" + strNumsMilP[(18 - i) / 3 - 1];
                        }
                        else
                        {
                            strDecimal = strNumsCentenas[iNumber / 100];
                            iNumber = iNumber % 100;
                            if (iNumber != 0 && strDecimal != "")
                            {
                                strDecimal = strDecimal + " e ";
                            }
                            // Remainders from 20 upward are built as tens plus units, so 45 gives
                            // "Quarenta e Cinco" and 40 gives just "Quarenta".
                            if (iNumber < 20)
                            {
                                strDecimal = strDecimal + strNumsDizia[iNumber];
                            }
                            else
                            {
                                strDecimal = strDecimal + strNumsDezenas[iNumber / 10];
                                iNumber = iNumber % 10;
                                if (iNumber != 0 && strDecimal != "")
                                {
                                    strDecimal = strDecimal + " e ";
                                }
                                strDecimal = strDecimal + strNumsDizia[iNumber];
                            }
                            strDecimal = strDecimal + strNumsMilP[(18 - i) / 3 - 1];
                        }
                    }
                    if (strDecimal != "")
                    {
                        if (strRetorno != "")
                        {
                            // iNumber was reduced above, so the whole group is read again from the
                            // string.
                            iNumber = Convert.ToInt32(Strval.Substring(i, 3));
                            // The last group is joined with " e " when it is under 100 or whole
                            // hundreds, and with a comma otherwise. So 1200 gives "Mil e
                            // Duzentos", and 1250 gives "Mil, Duzentos e Cinquenta".
                            if (i == 15)
                            {
                                if (iNumber < 100 || iNumber % 100 == 0)
                                {
                                    strRetorno = strRetorno + " e ";
                                }
                                else
                                {
                                    strRetorno = strRetorno + ", ";
                                }
                            }
                            else
                            {
                                strRetorno = strRetorno + ", ";
                            }
                        }
                        strRetorno = strRetorno + strDecimal;
                    }
                }
            }
            if (strRetorno != "")
            {
                if (boolNegativo)
                {
                    strRetorno = "Menos " + strRetorno;
                }
                // The singular currency is used only when the whole units are exactly 1.
                if (dblVal == 1)
                {
                    strRetorno = strRetorno + " " + MoedaSingular;
                }
                else
                {
                    strRetorno = strRetorno + " " + MoedaPlural;
                }
            }
            // The added 0.1 makes a fraction stored a little under its true value, such as 2.9999
            // cents, still floor to 3. The result is the cents from 0 to 99.
            iNumber = Convert.ToInt32(Math.Floor((Math.Abs(valor) - Math.Floor(Math.Abs(valor))) * 100 + 0.1));
            if (iNumber > 0)
            {
                // ToUpper makes the escudos check ignore case.
                if (MoedaPlural.ToUpper() == "ESCUDOS")
                {
                    // The recursive call gets a positive value under 100. It therefore returns one
                    // spelled group with the cent name, in singular form for 1.
                    strDecimal = valExtenso(iNumber, "Centavos", "Centavo");
                }
                else
                {
                    strDecimal = valExtenso(iNumber, "Cêntimos", "Cêntimo");
                }
                if (strRetorno != "")
                {
                    strRetorno = strRetorno + " e ";
                }
                else if (boolNegativo)
                {
                    strRetorno = "Menos ";
                }
                strRetorno = strRetorno + strDecimal;
            }
            if (strRetorno.Trim() == "")
            {
                return "";
            }
            // Capitalises the first letter and lowercases the rest. This also lowercases the
            // currency names passed in.
            return strRetorno.Trim().Substring(0, 1).ToUpper() + strRetorno.Trim().Substring(1).ToLower();
        }
    }
}
