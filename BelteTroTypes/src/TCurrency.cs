/*
 * Enumerates currencies as named integer codes numbered without gaps from 4217000 up to 4217052,
 * so each member's value is 4217000 plus its position in the list.
 */
namespace BelteTroTypes
{
    public enum TCurrency
    {
        /// <summary>
        /// No member equals zero, so default(TCurrency) or an unset field holds an unnamed value,
        /// which is distinct from the explicit None member at 4217049.
        /// </summary>
        AED = 4217000,
        ARS = 4217001,
        AUD = 4217002,
        BHD = 4217003,
        BRL = 4217004,
        CAD = 4217005,
        CHF = 4217006,
        CLP = 4217007,
        CNY = 4217008,
        COP = 4217009,
        CZK = 4217010,
        DKK = 4217011,
        EGP = 4217012,
        EUR = 4217013,
        GBP = 4217014,
        HKD = 4217015,
        HUF = 4217016,
        IDR = 4217017,
        ILS = 4217018,
        INR = 4217019,
        JOD = 4217020,
        JPY = 4217021,
        KRW = 4217022,
        KWD = 4217023,
        LKR = 4217024,
        MAD = 4217025,
        MXN = 4217026,
        MYR = 4217027,
        NOK = 4217028,
        NZD = 4217029,
        OMR = 4217030,
        PEN = 4217031,
        PGK = 4217032,
        PHP = 4217033,
        PKR = 4217034,
        PLN = 4217035,
        RON = 4217036,
        RUB = 4217037,
        SAR = 4217038,
        SEK = 4217039,
        SGD = 4217040,
        SKK = 4217041,
        THB = 4217042,
        TND = 4217043,
        TRY = 4217044,
        TWD = 4217045,
        USD = 4217046,
        ZAR = 4217047,
        XXX = 4217048,
        None = 4217049,
        // Names the parts use beside the ones above.
        KES = 4217050,
        _OTHER = 4217051,
        /// <summary>
        /// Since the values are contiguous, a range check from 4217000 to 4217052 accepts exactly
        /// the named members.
        /// </summary>
        unknown = 4217052
    }
}
