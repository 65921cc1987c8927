/*
 * Groups address data in two single entries and two lists; both lists start empty rather than
 * null.
 */
using System.Collections.Generic;

namespace LibrarySolution
{
    public class TransAddressInfo
    {
        public AddressData CheckAddressData;
        public AddressData TransAddressData = null;
        public List<AddressData> AddressDatas = new List<AddressData>();
        public List<TagDataSubItem> TAGAddressDatas = new List<TagDataSubItem>();

    }

}
