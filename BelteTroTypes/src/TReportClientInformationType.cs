namespace BelteTroTypes
{
    /// <summary>
    /// Implicit values follow declaration order, CaseTitle 0 to CurrencySymbol 17; each trailing
    /// note names the value kind and a control name.
    /// </summary>
    public enum TReportClientInformationType
    {
        CaseTitle, //string:label1
        CaseDescription, //string:label2
        ClientName, //string:lblClientName
        Client2Name, //string:lblClient2Name
        ClientAddress1, //string:lblAddress1
        ClientAddress2, //string:lblAddress2
        ClientAddress3, //string:lblAddress3
        ClientPhoneNumber, //string:txtClientPhoneNumber 
        /// <summary>
        /// Marked numeric; the other entries here are strings.
        /// </summary>
        ClientAge, //numeric:txtClientAge
        FirmName, //string:txtFirmName
        AuthorName, //string:txtName
        AuthorAddress1, //string:txtAddress1 
        AuthorAddress2, //string:txtAddress2
        AuthorAddress3, //string:txtAddress3
        AuthorEmail, //string:txtEmail
        AuthorPhoneNumber, //string:txtPhone
        AuthorFaxNumber, //string:txtFax
        CurrencySymbol, //string:lblCurrencySymbol,
    }
}
