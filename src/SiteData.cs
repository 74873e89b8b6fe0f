/*
 * Plain data holder for one site: readings as strings, integer alarm thresholds, separate alarm
 * flags, a combined alarm text and a timeout flag, with no logic of its own.
 */
using System;
using System.Collections.Concurrent;
using System.Data.SQLite;
using FENDARIA;


namespace FENDARIA
{
    /// <summary>
    /// Marked serializable so the runtime serializers can write instances.
    /// </summary>
    [Serializable]
    public class SiteData
    {
        public string SiteName { get; set; }
        public string RValue { get; set; }
        
        public string IValue { get; set; }
        
        public string IUnit { get; set; }

        public int VersionCode { get; set; }
        public int RAlarmValue { get; set; }
        public int IAlarmValue { get; set; }
        public bool RAlarmStatus { get; set; }
        public bool IAlarmStatus { get; set; }
        public string AlarmStatus { get; set; }

        public bool IsTimeOut { get; set; }
    }
}
