// Stand-in for the EEA region check plug-in: the first method that finds a country answers.
// Telephony (no SIM) and GoogleService (no web service) find none here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace EasyMobile
{
    public enum EEARegionStatus { InEEA, NotInEEA, Unknown }

    public enum EEARegionValidationMethods { Telephony, GoogleService, Locale, Timezone }

    public static class EEARegionValidator
    {
        // EU 27, Iceland, Liechtenstein, Norway.
        const string EEACountries = "AT BE BG HR CY CZ DK EE FI FR DE GR HU IE IT LV LT LU MT NL PL PT RO SK SI ES SE IS LI NO";

        public static void ValidateEEARegionStatus(Action<EEARegionStatus> callback, List<EEARegionValidationMethods> methods)
        {
            var country = methods.Select(Country).FirstOrDefault(found => found != null);
            callback(country == null ? EEARegionStatus.Unknown
                : EEACountries.Contains(country) ? EEARegionStatus.InEEA : EEARegionStatus.NotInEEA);
        }

        static string Country(EEARegionValidationMethods method)
        {
            var culture = CultureInfo.CurrentCulture;
            if (method == EEARegionValidationMethods.Locale)
                return culture.IsNeutralCulture || culture.Name == "" ? null : new RegionInfo(culture.Name).TwoLetterISORegionName;
            if (method == EEARegionValidationMethods.Timezone)
                return File.ReadLines("/usr/share/zoneinfo/zone.tab").Select(line => line.Split('\t'))
                    .FirstOrDefault(fields => fields.Length > 2 && fields[2] == TimeZoneInfo.Local.Id)?[0];
            return null;
        }
    }
}
