/*
 * Immutable inputs for the alcohol journal: the date range, the FsRarIds of the organizations to
 * report on, the shop write-off ids and the first item number. Values are stored as given, without
 * checks.
 */
using System;
using System.Collections.Generic;

namespace Brarovo.UI.AlcoholTurnover {
    public class AlcoholJournalSettings {
        private readonly DateTime dateFrom;
        private readonly DateTime dateTo;
        /// <summary>
        /// Only the references to the sequences are kept, so later enumeration reflects any change
        /// to the caller's collections.
        /// </summary>
        private readonly IEnumerable<string> fsRarIds;
        private readonly int firstItemNumber;
        private readonly IEnumerable<Guid> egaisShopWriteoffIds;

        public AlcoholJournalSettings(DateTime dateFrom, DateTime dateTo, IEnumerable<string> fsRarIds, IEnumerable<Guid> egaisShopWriteoffIds, int firstItemNumber) {
            this.dateFrom = dateFrom;
            this.dateTo = dateTo;
            this.fsRarIds = fsRarIds;
            this.egaisShopWriteoffIds = egaisShopWriteoffIds;
            this.firstItemNumber = firstItemNumber;
        }

        public DateTime DateFrom { get { return dateFrom; } }
        public DateTime DateTo { get { return dateTo; } }
        public IEnumerable<string> FsRarIds { get { return fsRarIds; } }
        public IEnumerable<Guid> EgaisShopWriteoffIds { get { return egaisShopWriteoffIds; } }
        public int FirstItemNumber { get { return firstItemNumber; } }
    }
}
