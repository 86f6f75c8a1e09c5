/*
 * Holds the lookup lists and the client address and contact lists for the acceptance row, which
 * itself lives in the owner's SampleDs table LsSampleAcceptInfo. InitLookups fills the area,
 * charge scheme and two numbering lists, and loads the four address and contact tables once. Those
 * four tables are private and reached only through the default views taken in the constructor.
 * Each refill goes through DbHelper.Fill, which replaces the rows of the same table, so controls
 * bound to the views keep working. EditSampInfo turns the stored delegation and checked-unit names
 * into client IDs and reloads their address lists.
 */
using System.Data;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>受理单业务: the acceptance row, its lookups and the client cascades.</summary>
    public partial class AcceptInfoBusiness
    {
        /// <summary>
        /// Supplies SampleDs and the _isNew flag.
        /// </summary>
        private readonly USampleInputsEx _owner;
        public DataTable AreaDt = new DataTable("LsArea");
        public DataTable ChargeSchemeDt = new DataTable("LsChargeScheme");
        public DataTable SampCodeNumbering = new DataTable("SampCodeNumbering");
        public DataTable AcceptNumbering = new DataTable("AcceptNumbering");
        /// <summary>
        /// These are the NumberingID values that pick the LsNumbering rows for each list; a change
        /// made before InitLookups changes which rows load.
        /// </summary>
        public string SampCodeNumberingID = "SampCode";
        public string AcceptNumberingID = "AcceptCode";
        private readonly DataTable _delegationAddress = new DataTable("DelegationAddress");
        private readonly DataTable _delegationPeople = new DataTable("DelegationPeople");
        private readonly DataTable _checkedAddr = new DataTable("CheckedAddr");
        private readonly DataTable _checkedContact = new DataTable("CheckedContact");
        /// <summary>
        /// Each view is the DefaultView of one private table, set once in the constructor and never
        /// replaced.
        /// </summary>
        public DataView DelegationAddressView, DelegationPeopleView, CheckedAddrView, CheckedContactView;

        public AcceptInfoBusiness(USampleInputsEx owner)
        {
            _owner = owner;
            DelegationAddressView = _delegationAddress.DefaultView;
            DelegationPeopleView = _delegationPeople.DefaultView;
            CheckedAddrView = _checkedAddr.DefaultView;
            CheckedContactView = _checkedContact.DefaultView;
        }

        public DataTable SampleAcceptInfo { get { return _owner.SampleDs.Tables["LsSampleAcceptInfo"]; } }

        internal void InitLookups()
        {
            DbHelper.Fill(AreaDt, "select * from \"LsArea\" order by \"AeaName\"");
            DbHelper.Fill(ChargeSchemeDt, "select * from \"LsChargeScheme\" order by \"ID\"");
            // One query serves both numbering lists; @p0 is the NumberingID of each.
            const string numbering = "select \"DisplayMember\", \"ValueMember\" from \"LsNumbering\" where \"NumberingID\" = @p0 order by \"DisplayMember\"";
            DbHelper.Fill(SampCodeNumbering, numbering, SampCodeNumberingID);
            DbHelper.Fill(AcceptNumbering, numbering, AcceptNumberingID);
            // Each address and contact query runs once with an empty ID, so the four tables get
            // their columns from the query before any client is chosen.
            GetDAddressByClientID("");
            GetDAddressByAddressID("");
            GetCAddressByClientID("");
            GetCAddressByAddressID("");
        }

        /// <summary>Opens the loaded acceptance for editing, with the address lists of its clients.</summary>
        public void EditSampInfo()
        {
            // The record is marked as not new even when no acceptance row is loaded, since the
            // return comes after this line.
            _owner._isNew = false;
            if (SampleAcceptInfo.Rows.Count == 0) return;
            DataRow row = SampleAcceptInfo.Rows[0];
            // Delegation and ColFrom hold client names; each is looked up in its own view, and a
            // name that is not found gives "" as the ID for the reload.
            GetDAddressByClientID(ClientIDByName("LsDelegationName", row["Delegation"].ToString()));
            GetCAddressByClientID(ClientIDByName("LSCheckedUnit", row["ColFrom"].ToString()));
        }

        #region 委托单位
        public DataView GetDelegationByClientID(string clientID)
        {
            // ClientID is cast to text so it compares with the string parameter.
            return DbHelper.Query("select * from \"LsDelegationName\" where \"ClientID\"::text = @p0", clientID).DefaultView;
        }

        /// <summary>Refills DelegationAddressView (Address, AddressID, PostCode) with the client's addresses.</summary>
        public void GetDAddressByClientID(string clientID)
        {
            FillAddress(_delegationAddress, clientID);
        }

        /// <summary>Refills DelegationPeopleView (LinkMan, Tel, Fax) with the contacts of the address.</summary>
        public void GetDAddressByAddressID(string addressID)
        {
            FillContact(_delegationPeople, addressID);
        }
        #endregion

        #region 受检单位
        public DataView GetCheckUnitByClientID(string clientID)
        {
            return DbHelper.Query("select * from \"LSCheckedUnit\" where \"ClientID\"::text = @p0", clientID).DefaultView;
        }

        public void GetCAddressByClientID(string clientID)
        {
            FillAddress(_checkedAddr, clientID);
        }

        public void GetCAddressByAddressID(string addressID)
        {
            FillContact(_checkedContact, addressID);
        }
        #endregion

        internal static string ClientIDByName(string view, string clientName)
        {
            // The view name is joined into the SQL text and only the client name is a parameter;
            // limit 1 picks one row when names repeat, and no row gives "".
            object id = DbHelper.Scalar("select \"ClientID\"::text from \"" + view + "\" where \"ClientName\" = @p0 limit 1", clientName);
            return id == null ? "" : id.ToString();
        }

        private static void FillAddress(DataTable dt, string clientID)
        {
            // A null ID is sent as "".
            DbHelper.Fill(dt, "select \"AddressID\", \"Address\", \"PostCode\" from \"LsClientAddress\" where \"ClientID\"::text = @p0 order by \"AddressID\"", clientID ?? "");
        }

        private static void FillContact(DataTable dt, string addressID)
        {
            DbHelper.Fill(dt, "select \"LinkMan\", \"Tel\", \"Fax\" from \"LsClientContact\" where \"AddressID\"::text = @p0 order by \"ContactID\"", addressID ?? "");
        }
    }
}
