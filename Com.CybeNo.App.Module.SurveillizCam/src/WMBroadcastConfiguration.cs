/*
 * Holds the broadcast settings: a seed port, a maximum client count and an array of boolean flags.
 * Clone gives the copy its own new flag array, so changing one instance's flags leaves the other's
 * unchanged. SetDefault restores 9801 and 10 and creates 64 flags, all set to true. IsIdentical
 * compares the flags first and then the two numbers.
 */
using System;

namespace Com.CybeNo.App.Module.SurveillizCam
{
    /// <summary>
    /// 观看管理服务

    /// 表示观看管理服务
    /// </summary>
    [Serializable]
    public class WMBroadcastConfiguration : System.ICloneable
    {
        public int SeedPort = 9801;
        public int nMaxClientCount = 10;
        /// <summary>
        /// This field has no initializer, so it stays null until SetDefault runs or something
        /// assigns it; Clone and IsIdentical both handle null here.
        /// </summary>
        public bool[] BroadcastStateColl;
        public object Clone()
        {
            WMBroadcastConfiguration cfg = new WMBroadcastConfiguration();
            cfg.SeedPort = SeedPort;
            cfg.nMaxClientCount = nMaxClientCount;
            if (BroadcastStateColl != null)
            {
                cfg.BroadcastStateColl = new bool[BroadcastStateColl.Length];
                for (int i = 0; i < BroadcastStateColl.Length; ++i)
                {
                    cfg.BroadcastStateColl[i] = BroadcastStateColl[i];
                }
            }
            return cfg;
        }
        public void SetDefault()
        {
            SeedPort = 9801;
            nMaxClientCount = 10;
            BroadcastStateColl = new bool[64];
            for (int i = 0; i < BroadcastStateColl.Length; ++i)
            {
                BroadcastStateColl[i] = true;
            }
        }
        /// <summary>
        /// 确定给定的配置项是否和当前配置完全一致，若一致返回真，否则返回假

        /// </summary>
        public virtual bool IsIdentical(WMBroadcastConfiguration cfg)
        {
            // Returns false when exactly one of the two arrays is null. For example, null against
            // a 64-flag array stops here, while two null arrays skip to the port and client-count
            // check.
            if ((BroadcastStateColl != null || cfg.BroadcastStateColl != null)
                && (BroadcastStateColl == null || cfg.BroadcastStateColl == null))
                return false;
            if (BroadcastStateColl != null)
            {
                if (BroadcastStateColl.Length != cfg.BroadcastStateColl.Length)
                    return false;
                for (int i = 0; i < BroadcastStateColl.Length; ++i)
                {
                    if (BroadcastStateColl[i] != cfg.BroadcastStateColl[i])
                        return false;
                }
            }
            if (SeedPort != cfg.SeedPort || nMaxClientCount != cfg.nMaxClientCount)
                return false;
            return true;
        }
    }
}
