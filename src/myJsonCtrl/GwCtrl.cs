/*
 * Describes gateway packet JSON as plain classes whose public field names are the keys that
 * Newtonsoft.Json binds, so renaming a field changes the JSON it reads and writes. LoraDnStr
 * carries one outgoing txpk packet. LoraUpStr carries arrays of received rxpk packets and rxstat
 * reports, and each array stays null when its key is absent. GwCtrl holds one of each, plus a raw
 * stream string, and follows the standard dispose pattern.
 */
using Newtonsoft.Json;
using System;

namespace myJsonCtrl
{
    public class GwCtrl : IDisposable
    {
        private string strData = null;
        private string ID;
        private double Node;
        private double jver;
        public string stream_Data;
        public LoraDnStr DnStrData;
        public LoraUpStr UpStrData;

        public class LoraDnStr
        {
            public TxPk txpk;

            public class TxPk
            {
                public bool imme;
                public float freq;
                public int powe;
                public int rfch;
                public string modu;
                public string datr;
                public string codr;
                public bool ipol;
                public int size;
                public string data;
                public bool ncrc;
            }
        }
        public class LoraUpStr
        {
            public RxPk[] rxpk = null;
            public RxStat[] rxstat = null;

            public class RxPk
            {
                /// <summary>
                /// Most received fields are typed as strings, so numeric JSON values arrive as text
                /// that callers must parse; only freq, stat, lsnr and rssi are typed as numbers.
                /// </summary>
                public string tmst;
                public string rfch;
                public double freq;
                public int stat;
                public string modu;
                public string datr;
                public string codr;
                public double lsnr;
                public double rssi;
                public string size;
                public string data;
                /// <summary>
                /// Entries in rsig hold all their values as strings.
                /// </summary>
                public Rsig[] rsig;

                public class Rsig
                {
                    public string ant;
                    public string chan;
                    public string rssic;
                    public string rssis;
                    public string rssisd;
                    public string lsnr;
                    public string etime;
                    public string foff;
                    public string ftstat;
                    public string ftver;
                    public string ftdelta;
                }
            }
            public class RxStat
            {
                /// <summary>
                /// Every status field is typed as a string.
                /// </summary>
                public string time;
                public string boot;
                public string lati;
                public string lon;
                public string alti;
                public string rxnb;
                public string rxok;
                public string rxfw;
                public string ackr;
                public string dwnb;
                public string txnb;
                public string lmok;
                public string lmst;
                public string lmnw;
                public string lpps;
                public string temp;
                public string fpga;
                public string dsp;
                public string hal;
            }
        }
        public GwCtrl()
        {
        }
        private void release_resources() { }
        public string GetID()
        {
            return ID;
        }
        public double GetNode()
        {
            return Node;
        }
        /// <summary>
        /// Dispose(true) runs release_resources, while the false path does nothing; Dispose() then
        /// suppresses finalization.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing) release_resources();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }/////
}
