/*
 * Parses a comma-separated address into eleven positional parts, first putting the 643 country
 * code in front when the text does not already begin with it. The constructor splits the string
 * once and keeps the parts. Each property reads one fixed position, trimmed, and returns an empty
 * string when that position is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarovo.UI.AlcoholTurnover
{
    public class AddressElement
    {
        public const int CountryCodeRus = 643;
        private const int MaxCount = 11;
        private readonly string address;
        private readonly IList<string> addressInfo;

        public AddressElement (string address)
        {
            // This is a plain text prefix test and null is left as it is. For example, "123456,
            // Town" becomes "643, 123456, Town".
            if (address != null && !address.StartsWith (CountryCodeRus.ToString ()))
            {
                address = $"{CountryCodeRus}, {address}";
            }
            // Only null reaches the empty list, because an empty string has already become "643, "
            // above and splits into "643" and " ".
            addressInfo = !string.IsNullOrEmpty (address) ? address.Split (',').ToList () : new List<string>();
            this.address = address;
        }

        public string Info
        {
            get { return address; }
        }

        public bool HasFullContent
        {
            // True only for exactly eleven parts; an address with an extra comma in a value gives
            // more and counts as not full.
            get { return addressInfo.Count == MaxCount; }
        }

        public string CountryCode
        {
            get { return GetElementLegalAddress (0); }
        }

        public string Postcode
        {
            get { return GetElementLegalAddress(1); }
        }

        public string RegionCode
        {
            get { return GetElementLegalAddress (2); }
        }

        public string District
        {
            get { return GetElementLegalAddress(3); }
        }

        public string City
        {
            get { return GetElementLegalAddress(4); }
        }

        public string InhabitedLocality
        {
            get { return GetElementLegalAddress(5); }
        }

        public string Street
        {
            get { return GetElementLegalAddress(6); }
        }

        public string House
        {
            get { return GetElementLegalAddress(7); }
        }

        public string Building
        {
            get { return GetElementLegalAddress(8); }
        }

        public string Letter
        {
            get { return GetElementLegalAddress(9); }
        }

        public string FlatNumber
        {
            get { return GetElementLegalAddress(10); }
        }

        private string GetElementLegalAddress(int index)
        {
            // ElementAtOrDefault yields null past the end, and that null is replaced by an empty
            // string before the Trim call.
            return (addressInfo.ElementAtOrDefault(index) ?? string.Empty).Trim();
        }
    }
}
