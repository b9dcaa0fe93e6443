/*
 * Plain data holders: apart from SCLServer's display label, none of these types has behaviour,
 * only settable properties. They carry server endpoints, logical nodes, dataset and GOOSE entries,
 * and grid row and cell values. Numeric-looking values such as IP, Port, AppID and VLAN fields are
 * kept as strings, so nothing here parses or range-checks them.
 */
using IEC61850.Client;
using IEC61850.Common;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;


namespace IEC850_211_Utility
{
    /// <summary>
    /// Pairs a display string with an untyped RowTag, so anyone reading the tag must cast it to
    /// whatever type was stored.
    /// </summary>
    public class CellInfo
    {
        public string Value { get; set; }
        public object RowTag { get; set; }
    }
    public class GridRowData
    {
        public string IP { get; set; }
        public string Object { get; set; }
        public string FC { get; set; }
        public string MFC { get; set; }
        public string Unit { get; set; }
        public string Format { get; set; }
        public string StartAddress { get; set; }
        /// <summary>
        /// No list is created here, so Index stays null until a caller assigns one and readers must
        /// check for null.
        /// </summary>
        public List<string> Index { get; set; }
    }

    public class SCLServer {
        public string IEDName { get; set; }
        public string APName { get; set; }
        public string IP { get; set; }
        public string Port { get; set; }
        // 重写 ToString 方便在列表中展示
        public override string ToString() => $"{IEDName} ({IP}:{Port})";
    }

    public class SCLLN
    {
        // LN实例名
        public string Name { get; set; }
        // LNType (LNodeType id)
        public string Type { get; set; }
    }

    /// <summary>
    /// Its Index list also starts null, as in GridRowData.
    /// </summary>
    public class SCLDataset
    {
        // dataset.Name
        public string ReportName { get; set; }
        public string DataSet { get; set; }
        // DO 完整引用（相对 LN 的路径，如 Meas.A.phsA.cVal.mag.f）
        public string Object { get; set; }
        // 功能约束（DA 的 fc）
        public string FC { get; set; }
        public MmsType typ { get; set; }
        public List<string> Index { get; set; }
    }

    public class GOCBID
    {
        public string GOCBRef { get; set; }
        public string ldinst { get; set; }
        public string AppID { get; set; }
    }

    public class GOOSESub
    {
        // gse dataSet的dataSet引用
        public string GOCBRef { get; set; }
        // DO 完整引用（相对 LN 的路径，如 Meas.A.phsA.cVal.mag.f）
        public string Object { get; set; }
        // 功能约束（DA 的 fc）
        public string FC { get; set; }
        public MmsType typ { get; set; }
        public List<string> Index { get; set; }
    }

    /// <summary>
    /// MFC and Address are independent lists: nothing here keeps their lengths equal, and both stay
    /// null until assigned.
    /// </summary>
    public class GOOSEPub
    {
        // gse dataSet的dataSet引用
        public string GOCBRef { get; set; }
        // 控制块中的appID
        public string AppID { get; set; }
        // 控制块的所有address中的VLAN-ID
        public string VlanID { get; set; }
        // 控制块的所有address中的VLAN-PRIORITY
        public string VlanPriority { get; set; }
        // 控制块中的dstAddress
        public string DstAddress { get; set; }
        // 控制块中的minTime，字符串类型
        public string TTL { get; set; }
        // 控制块中的confRev
        public string ConfRev { get; set; }
        // 控制块中的dataSet
        public string DataSet { get; set; }
        // fcda的功能约束列表
        public List<string> MFC { get; set; }
        // 每个数据集对象在SCD中对应的绝对地址
        public List<string> Address { get; set; }
    }
}
