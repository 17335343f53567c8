namespace BelteTroTypes
{
    /// <summary>
    /// The client and company fields of a report, in the order they are stored in the case's
    /// client information collection.
    /// </summary>
    public static class ClientInformation
    {
        public enum REPORT_FIELD_LIST
        {
            Caption,
            ClientAccNumber,
            ClientName,
            ClientName2,
            ClientAddress,
            ClientAddress2,
            ClientCountry,
            ClientPhoneNumber1,
            ClientPhoneNumber2,
            Company,
            Advisor,
            CompanyAddress1,
            CompanyAddress2,
            CompanyCountry,
            CompanyEmail,
            CompanyPhone1,
            CompanyPhone2,
            CurrencyTitle
        }
    }
}
