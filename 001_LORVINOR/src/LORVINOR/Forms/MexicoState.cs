/*
 * One member per Mexican state or Mexico City, 32 in all, each tagged through EnumHelper with a
 * display name, accents included, and a two-letter code; the numeric values run 0 to 31 in the
 * order listed, so inserting or reordering members shifts any number stored for them.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms
{
    public enum MexicoState
    {
        [EnumHelper(DisplayName = "Aguascalientes", Code = "AG")]
        Aguascalientes,
        /// <summary>
        /// Codes are not always the name's initials: BajaCalifornia is BN, so read the Code rather
        /// than derive it from the name.
        /// </summary>
        [EnumHelper(DisplayName = "Baja California", Code = "BN")]
        BajaCalifornia,
        [EnumHelper(DisplayName = "Baja California Sur", Code = "BS")]
        BajaCaliforniaSur,
        [EnumHelper(DisplayName = "Campeche", Code = "CP")]
        Campeche,
        /// <summary>
        /// Chiapas (CS), Chihuahua (CI) and Coahuila (CH) share a first letter and are told apart
        /// only by their codes' second letter.
        /// </summary>
        [EnumHelper(DisplayName = "Chiapas", Code = "CS")]
        Chiapas,
        [EnumHelper(DisplayName = "Chihuahua", Code = "CI")]
        Chihuahua,
        [EnumHelper(DisplayName = "Coahuila de Zaragoza", Code = "CH")]
        Coahuila,
        [EnumHelper(DisplayName = "Colima", Code = "CL")]
        Colima,
        [EnumHelper(DisplayName = "Durango", Code = "DG")]
        Durango,
        [EnumHelper(DisplayName = "Guanajuato", Code = "GJ")]
        Guanajuato,
        [EnumHelper(DisplayName = "Guerrero", Code = "GE")]
        Guerrero,
        [EnumHelper(DisplayName = "Hidalgo", Code = "HD")]
        Hidalgo,
        [EnumHelper(DisplayName = "Jalisco", Code = "JA")]
        Jalisco,
        /// <summary>
        /// Mexico is the State of Mexico, with code MX; the capital is the next member, MexicoCity,
        /// with code DF.
        /// </summary>
        [EnumHelper(DisplayName = "Estado de México", Code = "MX")]
        Mexico,
        [EnumHelper(DisplayName = "Ciudad de México", Code = "DF")]
        MexicoCity,
        [EnumHelper(DisplayName = "Michoacán", Code = "MC")]
        Michoacan,
        [EnumHelper(DisplayName = "Morelos", Code = "MR")]
        Morelos,
        [EnumHelper(DisplayName = "Nayarit", Code = "NA")]
        Nayarit,
        [EnumHelper(DisplayName = "Nuevo León", Code = "NL")]
        NuevoLeon,
        [EnumHelper(DisplayName = "Estado de Oaxaca", Code = "OA")]
        Oaxaca,
        [EnumHelper(DisplayName = "Puebla", Code = "PU")]
        Puebla,
        [EnumHelper(DisplayName = "Querétaro", Code = "QE")]
        Queretaro,
        [EnumHelper(DisplayName = "Quintana Roo", Code = "QI")]
        QuintanaRoo,
        /// <summary>
        /// Unlike the other member names, SanLuisPotosí keeps its accent in the identifier.
        /// </summary>
        [EnumHelper(DisplayName = "San Luis Potosí", Code = "SL")]
        SanLuisPotosí,
        [EnumHelper(DisplayName = "Sinaloa", Code = "SI")]
        Sinaloa,
        [EnumHelper(DisplayName = "Sonora", Code = "SO")]
        Sonora,
        [EnumHelper(DisplayName = "Tabasco", Code = "TB")]
        Tabasco,
        [EnumHelper(DisplayName = "Tamaulipas", Code = "TA")]
        Tamaulipas,
        [EnumHelper(DisplayName = "Tlaxcala", Code = "TL")]
        Tlaxcala,
        [EnumHelper(DisplayName = "Estado de Veracruz", Code = "VC")]
        Veracruz,
        [EnumHelper(DisplayName = "Yucatán", Code = "YU")]
        Yucatan,
        [EnumHelper(DisplayName = "Zacatecas", Code = "ZA")]
        Zacatecas,
    }
}
