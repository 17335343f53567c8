/*
 * Four cash-flow kinds numbered from 1390 to 1393; zero names none.
 */
namespace BelteTroTypes
{
     public enum TCashflowType
    {
        Dollar = 1390,
        Percent = 1391,
        Contribution = 1392,
        Disbursement = 1393
    }
     
 }
