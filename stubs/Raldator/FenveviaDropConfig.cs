// Stand-in for the maker's drop folder configuration (Raldator.ClientLibUtils): one node of the
// configuration tree, kept in the client settings file that the Drop Folder Service reads. The
// key "DropConfigs" holds the saved order (indexes, comma-separated, parents before children);
// each property is kept under "DropConfig.<Index>.<Property>".
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using Raldator.LibUtils;

namespace Raldator.ClientLibUtils
{
    public class FenveviaDropConfig
    {
        public enum CfgType { LEAF, LABEL }
        public enum PdfSplitType { NONE, PAGE, KEYWORD }
        public enum PdfMergeType { NONE, WITHLETTER, NOLETTERS }
        public enum PdfXmlProcessType { NONE, SIMPLEXML }

        private const string ORDER_KEY = "DropConfigs";

        public FenveviaDropConfig(string _sIndex, CfgType _Type)
        {
            Index = _sIndex;
            ConfigType = _Type;
        }

        public string Index { get; private set; }
        public string ParentIndex { get; set; }
        public CfgType ConfigType { get; set; }
        public string Title { get; set; }
        public bool Enabled { get; set; }
        public string InboxFolder { get; set; }
        public string PostedFolder { get; set; }
        public string FailedFolder { get; set; }
        public string LogFolder { get; set; }
        public string DoneFolder { get; set; }
        public bool RecurseInbox { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string TemplateName { get; set; }
        public PdfSplitType SplitType { get; set; }
        public string SplitFolder { get; set; }
        public int SplitPages { get; set; }
        public string SplitKeyword { get; set; }
        public Rectangle SplitRect { get; set; }
        public PdfMergeType MergeType { get; set; }
        public string MergeFolder { get; set; }
        public bool FirstClass { get; set; }
        public bool Colour { get; set; }
        public bool Simplex { get; set; }
        public PdfXmlProcessType XmlProcessType { get; set; }
        public string XmlProcessFile { get; set; }
        public string XmlProcessFolder { get; set; }
        public string XmlProcessOutFolder { get; set; }
        public string XmlProcessTimeString { get; set; }
        public bool NotifyFails { get; set; }
        public int NotifyFailTime { get; set; }
        public string NotifyEmail { get; set; }

        /// <summary>
        /// Every configuration kept in the settings, in their saved order.
        /// </summary>
        public static FenveviaDropConfig[] LoadAllConfigs(FenveviaConfigSettings _cs)
        {
            List<FenveviaDropConfig> lstConfigs = new List<FenveviaDropConfig>();
            foreach (string sIndex in SavedOrder(_cs))
            {
                FenveviaDropConfig DC = new FenveviaDropConfig(sIndex, CfgType.LEAF);
                DC.Load(_cs);
                lstConfigs.Add(DC);
            }
            return lstConfigs.ToArray();
        }

        /// <summary>
        /// Writes every configuration given, and their order as the saved order.
        /// </summary>
        public static void SaveAllConfigs(FenveviaConfigSettings _cs, FenveviaDropConfig[] _aConfigs)
        {
            List<string> lstOrder = new List<string>();
            foreach (FenveviaDropConfig DC in _aConfigs)
            {
                DC.Save(_cs);
                lstOrder.Add(DC.Index);
            }
            _cs[ORDER_KEY] = String.Join(",", lstOrder.ToArray());
        }

        /// <summary>
        /// Reads every property, the ConfigType too, from the settings; a missing key gives the
        /// property's empty value.
        /// </summary>
        public void Load(FenveviaConfigSettings _cs)
        {
            foreach (PropertyInfo pi in StoredProperties())
            {
                string sValue = _cs[Key(pi)];
                if (sValue.IsEmpty() && pi.PropertyType != typeof(string))
                    pi.SetValue(this, Activator.CreateInstance(pi.PropertyType), null);
                else
                    pi.SetValue(this, TypeDescriptor.GetConverter(pi.PropertyType).ConvertFromInvariantString(sValue), null);
            }
        }

        /// <summary>
        /// Writes every property; a configuration new to the settings joins the end of the saved
        /// order, after its parent.
        /// </summary>
        public void Save(FenveviaConfigSettings _cs)
        {
            foreach (PropertyInfo pi in StoredProperties())
                _cs[Key(pi)] = TypeDescriptor.GetConverter(pi.PropertyType).ConvertToInvariantString(pi.GetValue(this, null));
            List<string> lstOrder = SavedOrder(_cs);
            if (!lstOrder.Contains(Index))
            {
                lstOrder.Add(Index);
                _cs[ORDER_KEY] = String.Join(",", lstOrder.ToArray());
            }
        }

        /// <summary>
        /// Takes the configuration's keys and its place in the saved order out of the settings.
        /// </summary>
        public void Delete(FenveviaConfigSettings _cs)
        {
            foreach (PropertyInfo pi in StoredProperties())
                _cs[Key(pi)] = "";
            List<string> lstOrder = SavedOrder(_cs);
            lstOrder.Remove(Index);
            _cs[ORDER_KEY] = String.Join(",", lstOrder.ToArray());
        }

        /// <summary>
        /// A new, enabled configuration under this one, with a new unique Index.
        /// </summary>
        public FenveviaDropConfig CreateChild(string _sName, string _sInboxFolder, CfgType _Type)
        {
            FenveviaDropConfig DC = new FenveviaDropConfig(Guid.NewGuid().ToString("N"), _Type);
            DC.ParentIndex = Index;
            DC.Title = _sName;
            DC.InboxFolder = _sInboxFolder;
            DC.Enabled = true;
            return DC;
        }

        public string ToNodeTitleString()
        {
            return Title;
        }

        private static List<string> SavedOrder(FenveviaConfigSettings _cs)
        {
            return new List<string>(_cs[ORDER_KEY].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static IEnumerable<PropertyInfo> StoredProperties()
        {
            foreach (PropertyInfo pi in typeof(FenveviaDropConfig).GetProperties())
            {
                if (pi.Name != "Index")
                    yield return pi;
            }
        }

        private string Key(PropertyInfo _pi)
        {
            return "DropConfig." + Index + "." + _pi.Name;
        }
    }
}
