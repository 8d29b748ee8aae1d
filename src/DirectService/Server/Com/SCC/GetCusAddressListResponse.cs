/*
 * Reply to GetCusAddressList holding a list of Address from the Models namespace; the list is null
 * until set and is returned by reference.
 */
namespace DirectService.Server.Com.SCC {
    using DirectService.Server.Com.Models;
    using TelteVel.Net.SPI.Com;
    using System.Collections.Generic;

    public sealed class GetCusAddressListResponse : LJResponse
    {
        private List<Address> _addressList;

        public List<Address> addressList
        {
            get => 
                this._addressList;
            set => 
                this._addressList = value;
        }
    }
}
