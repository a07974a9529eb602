/*
 * Queries the VIES VAT check service through the SOAP client and reshapes its reply into a
 * CheckVatResponse with a title-cased name and up to three address lines; TryCheckVatAsync wraps
 * CheckVatAsync in a retry loop.
 */
using System.Globalization;
using Vies;

namespace Bralebex.Backoffice.Services
{
   
    public class VIESService
    {
        public VIESService()
        {
        }

        /// <summary>
        /// Retries immediately with no delay and discards each exception. After numberOfTries
        /// failures, or when numberOfTries is zero or less, it returns null.
        /// </summary>
        public async Task<CheckVatResponse> TryCheckVatAsync(string countryCode, string vatNumber, int numberOfTries = 5)
        {
            for (var i = 0; i < numberOfTries; i++)
            {
                try
                {
                    return await CheckVatAsync(countryCode, vatNumber);
                }
                catch
                {
                    // ignored
                }
            }

            return null;
        }
        
        public static async Task<CheckVatResponse> CheckVatAsync(string countryCode, string vatNumber)
        {
            var client = new checkVatPortTypeClient();
            var response = await client.checkVatAsync(new checkVatRequest(countryCode, vatNumber));
            var ti = CultureInfo.CurrentCulture.TextInfo;
            
            // Lower-casing first matters because ToTitleCase leaves all-caps words unchanged; this
            // way "ACME LDA" becomes "Acme Lda".
            var name = ti.ToTitleCase(response.name.ToLower());
            var address = ti.ToTitleCase(response.address.ToLower());
            var address1 = "";
            var address2 = "";
            var address3 = "";
            // The address is split on any line-break style, with blank lines dropped. The first
            // three lines fill Address, City and PostalCode in order, and any further lines are
            // discarded.
            var addressInfo =  address.Split(["\r\n", "\r", "\n"],StringSplitOptions.RemoveEmptyEntries);
            if(addressInfo.Length > 0)address1 = addressInfo[0];
            if(addressInfo.Length > 1)address2 = addressInfo[1];
            if(addressInfo.Length > 2)address3 = addressInfo[2];

            // VatNumber echoes the input rather than the response.
            return new CheckVatResponse
            {
                CountryCode = response.countryCode.ToUpper(),
                Name = name,
                VatNumber = vatNumber,
                Address =address1,
                City = address2,
                PostalCode = address3,
                Valid = response.valid,
            };
        }
    }
}
