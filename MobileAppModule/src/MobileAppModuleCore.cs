/*
 * Turns channel events into queued SMS requests and sends them from a background thread, filtered
 * per setting by channel, event, tag and time gap. OnHandleChannelEvent builds a MySession from
 * the basic options and enqueues it under m_Sync. MobileHandleSMS dequeues it, works out which
 * cmbAdvance settings accept it, and hands it to the shared SingletonMobileSMS for each setting
 * whose gap since its last send on that channel is long enough. When every setting has an event
 * list, the constructor creates the event list, the timestamp table, the queue and the thread.
 * DestroyCore clears bRun so the loop ends, then marks the sender closed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.IO.Ports;
namespace MobileAppModule
{
    public class MobileAppModuleCore : SDK.Module.sdkVisualAppModuleCore
    {
        /// <summary>
        /// Last send time per setting (outer index, in cmbAdvance order) and per channel (64 slots,
        /// matching ChannelNum). Every slot starts at today's local midnight, so a setting's first
        /// message only needs the event to fall at least msSaveInterval seconds after midnight.
        /// </summary>
        private volatile List<List<System.DateTime>> LastSentTime;
        /// <summary>
        /// Guards m_SMSQueue, which the event handler fills and the worker thread empties.
        /// </summary>
        object m_Sync = new object();
        /// <summary>
        /// Guards bRun between DestroyCore and the worker loop.
        /// </summary>
        object m_RunLock = new object();
        public bool bRun = true;
        public enum SMSbehaviour
        {
            /// <summary>
            /// 当设备接入平台时发送的短信
            /// </summary>
            Connected_Way = 0,
            /// <summary>
            /// 当有事件发生时发送的短信
            /// </summary>
            Connected_SendEventSMS = 1,
            /// <summary>
            /// 普通短信
            /// </summary>
            Connected_SendSMS = 2
        }
        #region 成员变量

        /// <summary>
        /// 本模块的宿主对象实例
        /// </summary>
        private MobileAppModule m_Host;
        /// <summary>
        /// 本模块的宿主对象工厂实例
        /// </summary>
        private MobileAppModuleFactory m_Factory;
        /// <summary>
        /// 选择器
        /// 对于物理量，可以为站点唯一标识（用户可读）；
        /// 对于输入输出量模块，可以为被控进程名；
        /// 依此类推
        /// </summary>
        private Object m_Selector;

        /// <summary>
        /// 模块关注的事件UID集合
        /// </summary>
        private Guid[] m_lsEvtOfInterest;

        /// <summary>
        /// 模块实例化配置参数
        /// </summary>
        private VisualAppModuleConfiguration m_Cfg;
        /// <summary>
        /// 短信队列
        /// </summary>
        private Queue m_SMSQueue;
        /// <summary>
        /// 短信处理线程
        /// </summary>
        private Thread HandleThread;

        #endregion 成员变量

        #region 重写基类方法

        /// <summary>
        /// 获取模块唯一标识
        /// </summary>
        public override Guid UniqueID
        {
            get { return this.m_Factory.UniqueID; }
        }
        /// <summary>
        /// 获取选择器
        /// 对于物理量，可以为站点唯一标识（用户可读）；
        /// 对于输入输出量模块，可以为被控进程名；
        /// 依此类推
        /// </summary>
        public override Object Selector
        {
            get { return this.m_Selector; }
        }
        /// <summary>
        /// 必须实现的友名获取函数
        /// </summary>
        public override string ModuleFriendlyName
        {
            get
            {
                return this.m_Factory.FriendlyName;
            }
        }

        /// <summary>
        /// 本模块配置持久化的方法。
        /// </summary>
        public override SDK.Data.sdkIModulePersistenceStorage Persist
        {
            set
            {
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="host"></param>
        /// <param name="factory"></param>
        /// <param name="selector"></param>
        internal MobileAppModuleCore(MobileAppModule host, MobileAppModuleFactory factory, Object selector, VisualAppModuleConfiguration cfg)
        {
            this.m_Host = host;
            this.m_Factory = factory;
            this.m_Selector = selector;

            if (cfg == null)
            {
                throw new ArgumentNullException();
            }

            this.m_Cfg = cfg;
            LastSentTime = new List<List<System.DateTime>>();

            // The table is built before the event check below, so it exists even when the
            // constructor returns early.
            for (int i = 0; i < m_Cfg.cmbAdvance.Count; i++)
            {
                List<System.DateTime> time = new List<System.DateTime>();
                for (int j = 0; j < 64; j++)
                {
                    time.Add(System.DateTime.Today);
                }
                LastSentTime.Add(time);
            }
           
            // If any setting lacks an event list, the module watches no events and the constructor
            // stops here, before the queue and the thread are created.
            for (int i = 0; i < m_Cfg.cmbAdvance.Count; i++)
            {
                if (m_Cfg.cmbAdvance[i].EOICfg == null || m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl == null)
                {
                    this.m_lsEvtOfInterest = new Guid[0];
                    return;
                }
            }
            // Gathers the event UIDs of all settings once each, in first-seen order. For each UID,
            // the inner loop counts list entries that differ from it and appends the UID only when
            // all of them differ. For example, settings with A, B and A yield [A, B].
            List<Guid> evtUuids = new List<Guid>();
            for (int i = 0; i < m_Cfg.cmbAdvance.Count; i++)
            {
                for (int j = 0; j < m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl.Count; j++)
                {
                    // The very first UID is added directly; the loop that follows then finds it
                    // equal and adds nothing more.
                    if (evtUuids.Count == 0)
                    {
                        evtUuids.Add(m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].EventUID);
                    }
                    int k = 0;
                    for (int m = 0;m < evtUuids.Count; m++)
                    {
                        if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].EventUID != evtUuids[m])
                        {
                            k++;
                            if (k == evtUuids.Count)
                            {
                                evtUuids.Add(m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].EventUID);
                            }
                        }
                    }
                }
            }
            this.m_lsEvtOfInterest = new Guid[evtUuids.Count];
            for (int i = 0; i < m_lsEvtOfInterest.Length; i++)
            {
                m_lsEvtOfInterest[i] = evtUuids[i];
            }
            
            m_SMSQueue = new Queue();
            // CloseState is cleared on the shared sender before the worker starts, because
            // DestroyCore sets it on that same instance.
            SingletonMobileSMS sms = SingletonMobileSMS.GetInstance();
            sms.CloseState = false;
            this.HandleThread = new Thread(new ThreadStart(MobileHandleSMS));
            this.HandleThread.Name = "MobileHandleSMS";
            this.HandleThread.Start();

           

        }
        /// <summary>
        /// 获取该模块关心的事件UID（Globally Unique Identifier）列表
        /// </summary>
        public override IList<Guid> EventOfInterests
        {
            get
            {
                // Returns a new list, so callers cannot change the stored array.
                return new List<Guid>(this.m_lsEvtOfInterest);
            }
        }
        /// <summary>
        /// 处理短信线程方法
        /// </summary>
        public void MobileHandleSMS()
        {
            // Runs until DestroyCore clears bRun. The flag is checked once per pass, so the loop
            // ends after the session in hand is finished, or within about 50 ms when idle.
            while (true)
            {
                lock (this.m_RunLock)
                {
                    if (!bRun)
                        break;
                }
                MySession mys = null;
                // At most one session is taken per pass, and only the dequeue is done under the
                // lock.
                lock (this.m_Sync)
                {
                    if (m_SMSQueue.Count > 0)
                        mys = (MySession)m_SMSQueue.Dequeue();
                }
                if (mys != null)
                {
                    

                    // Collects the settings that accept the event: its channel is ticked in
                    // ChannelNum and its event list holds the event UID. The break keeps each
                    // setting to one entry.
                    List<int> lid = new List<int>();

                    if (m_Cfg.cmbAdvance.Count > 0)
                    {
                        for (int i = 0; i < m_Cfg.cmbAdvance.Count; i++)
                        {
                            // The channel index is used directly as a position in ChannelNum, so
                            // it must be below that list's length (64 for a default setting).
                            if (m_Cfg.cmbAdvance[i].ChannelNum[mys.m_Galratix.ChannelNum])
                            {                                
                                for (int j = 0; j < m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl.Count; j++)
                                {
                                    if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].EventUID == mys.m_Galratix.EventUID)
                                    {
                                       lid.Add(i);                                       
                                       break;
                                    }
                                }
                            }                           
                        }

                        if (lid.Count > 0)
                        {
                            // The second pass applies tag filters. A setting whose matching event
                            // entry has an effective, non-empty tag list, when the event carries a
                            // tag, stays in lid only if some tag matches. Settings without a
                            // filter, or events without a tag, pass unchanged.
                            for (int i = 0; i < m_Cfg.cmbAdvance.Count; i++)
                            {
                                if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl == null && i + 1 == m_Cfg.cmbAdvance.Count)
                                {
                                    break;
                                }
                                for (int j = 0; j < m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl.Count; j++)
                                {
                                    if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].EventUID == mys.m_Galratix.EventUID)
                                    {                                        
                                        if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].IsTagOfInterestEffective && m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest != null &&
                                            m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest.Count > 0 && mys.m_Galratix.EventTag != null)
                                        {
                                            string eventTag = mys.m_Galratix.EventTag.ToLower();
                                            bool MatchTag = false;
                                            for (int t = 0; t < m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest.Count; t++)
                                            {
                                                // Regex tags are tested against the event tag as
                                                // received, with default case-sensitive rules. Plain
                                                // tags are compared trimmed and lower-cased, so a
                                                // tag " Alarm " matches the event tag "ALARM".
                                                if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest[t].IsUseRegxOnTag)
                                                {
                                                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest[t].Tag, System.Text.RegularExpressions.RegexOptions.Compiled);
                                                    if (regex.IsMatch(mys.m_Galratix.EventTag))
                                                    {
                                                        MatchTag = true;
                                                        break;
                                                    }
                                                    continue;
                                                }
                                                else
                                                {
                                                    if (m_Cfg.cmbAdvance[i].EOICfg.EventsOfInterestColl[j].lsTagOfInterest[t].Tag.Trim().ToLower() == eventTag)
                                                    {
                                                        MatchTag = true;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Both this break and the one below leave only the j
                                            // loop; the outer loop goes on to the next setting.
                                            if (MatchTag)
                                            {
                                                break;
                                            }
                                            else
                                            {
                                                // Removes the single entry for setting i if it is
                                                // present. Settings that failed the channel test
                                                // were never added, so nothing is removed for them.
                                                int count = lid.Count;
                                                for (int k = 0; k < count; k++)
                                                {
                                                    if (lid[k] == i)
                                                    {
                                                        lid.RemoveAt(k);
                                                        break;
                                                    }
                                                }
                                            }
                                        }                                        
                                        break;
                                    }
                                }
                            }
                            if (lid.Count > 0)
                            {
                                for (int i = 0; i < lid.Count; i++)
                                {
                                    if (LastSentTime != null)
                                    {
                                        System.DateTime time;
                                        // If the table is missing at this point, it is rebuilt
                                        // with every slot at today's midnight, and earlier send
                                        // times are lost.
                                        try
                                        {
                                            time = LastSentTime[lid[i]][mys.m_Galratix.ChannelNum];
                                        }
                                        catch (NullReferenceException e)
                                        {
                                            LastSentTime = new List<List<System.DateTime>>();
                                            for (int k = 0; k < m_Cfg.cmbAdvance.Count; k++)
                                            {
                                                List<System.DateTime> timeList = new List<System.DateTime>();
                                                for (int j = 0; j < 64; j++)
                                                {
                                                    timeList.Add(System.DateTime.Today);
                                                }
                                                LastSentTime.Add(timeList);
                                            }
                                            time = LastSentTime[lid[i]][mys.m_Galratix.ChannelNum];
                                            
                                        }
                                       
                                        // Example with msSaveInterval 30: after a send at
                                        // 08:00:10, an event at 08:00:25 gives 15 s and is dropped
                                        // for this setting and channel, while one at 08:00:45
                                        // gives 35 s and is sent.
                                        TimeSpan interval = mys.m_Galratix.EventTime - time;

                                        int TimeInterval = m_Cfg.cmbAdvance[lid[i]].msSaveInterval;
                                        if (interval.TotalSeconds >= TimeInterval)
                                        {
                                            // The same session object is sent once for each
                                            // accepting setting, with SettingNum and SettingName
                                            // rewritten before each send. The slot's time is
                                            // updated only after the send call.
                                            mys.m_Galratix.SettingNum = lid[i];
                                            mys.m_Galratix.SettingName = m_Cfg.cmbAdvance[mys.m_Galratix.SettingNum].SettingName;
                                            SingletonMobileSMS sms = SingletonMobileSMS.GetInstance();
                                            sms.MobileSendSMS(mys);
                                            LastSentTime[lid[i]][mys.m_Galratix.ChannelNum] = mys.m_Galratix.EventTime;
                                        }
                                    }                                    
                                }
                            }
                        }
                    }                  
                }
                else
                {
                    try
                    {
                        // Idle poll interval; an interrupt only ends the wait early.
                        Thread.Sleep(50);
                    }
                    catch (ThreadInterruptedException e)
                    {
                        
                    }
                    
                }
            }
        }
        /// <summary>
        /// 事件触发处理方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnHandleChannelEvent(Object sender, int iChannelIdx, SDK.Data.sdkPiEvtArgs e)
        {
            // Does nothing unless SMS is enabled and at least one contact is configured.
            if (m_Cfg.cmbBasic.SMSfunction)
            {
                if (m_Cfg.cmbBasic.phoneList == null || m_Cfg.cmbBasic.phoneList.Count == 0)
                    return;
                
                // Connection and message options are copied from cmbBasic at event time, so later
                // edits to those fields leave queued sessions as they were. lsPhoneInfo, though,
                // refers to the same list object as phoneList.
                MySession mys = new MySession();
                mys.m_Connection.iPort = m_Cfg.cmbBasic.iPort;
                mys.m_Connection.iRate = m_Cfg.cmbBasic.iRate;
                mys.m_Connection.iTimeout = m_Cfg.cmbBasic.iTimeout;
                mys.m_Message.bImDisplay = m_Cfg.cmbBasic.bImDisplay;
                mys.m_Message.bUnicode = m_Cfg.cmbBasic.bUnicode;
                mys.m_Message.bSMSC = m_Cfg.cmbBasic.bSMSC;
                mys.m_Message.sSMSC = m_Cfg.cmbBasic.sSMSC;
                mys.m_Message.sSendContext = m_Cfg.cmbBasic.sSendContext;
                mys.m_Message.sReceiveNum = m_Cfg.cmbBasic.sReceiveNum;
                mys.m_Message.bMtimes = m_Cfg.cmbBasic.bMtimes;
                mys.m_Message.sMtimes = m_Cfg.cmbBasic.sMtimes;
                mys.m_Message.lsPhoneInfo = m_Cfg.cmbBasic.phoneList;

                lock (this.m_Sync)
                {
                    // Converted to local time so it can be compared with the local midnight values
                    // in LastSentTime.
                    mys.m_Galratix.EventTime = e.EventTimeInUtc.ToLocalTime();
                    // SettingNum stays -1 until the worker picks a setting. ChannelNum selects
                    // both the channel flag and the LastSentTime slot later.
                    mys.m_Galratix.SettingNum = -1;
                    mys.m_Galratix.ChannelNum = iChannelIdx;
                    mys.m_Galratix.EventTag = e.szTag;
                    mys.m_Galratix.EventDesc = e.szTagDesc;
                    mys.m_Galratix.behaviour = SMSbehaviour.Connected_SendEventSMS;
                    mys.m_Galratix.EventUID = e.EventUID;
                    mys.m_Galratix.bWarningWindow = false;

                    m_SMSQueue.Enqueue(mys);
                    
                }                
            }            
        }
        /// <summary>
        /// 处理所关注的软件事件.虚方法，可根据需要重写其中的实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnHandleAppEvent(Object sender, SDK.Data.sdkAppEvtArgs e)
        {

        }

        /// <summary>
        /// 构造方法，供子类重写
        /// </summary>
        /// <returns></returns>
        protected override bool ConstructCore()
        {
            return this.m_Host.ConstructModule();
        }

        /// <summary>
        /// 析构方法，供子类重写
        /// </summary>
        /// <returns></returns>
        protected override void DestroyCore()
        {
            try
            {
                // Clearing bRun under m_RunLock ends the worker loop at its next check. The thread
                // is not waited for, so it may still finish a send after this method returns.
                lock (this.m_RunLock)
                {
                    this.bRun = false;
                }
                // CloseState is set on the single sender instance shared by every core.
                SingletonMobileSMS sms = SingletonMobileSMS.GetInstance();
                sms.CloseState = true;
                
                // A setting without events leaves the core with no handling thread.
                if (HandleThread != null)
                    Console.WriteLine(HandleThread.ThreadState);

            }
            catch (NullReferenceException e)
            {
                // On a NullReferenceException a new one is thrown, so the host's DestroyModule
                // below is not called.
                Console.WriteLine(e);
                throw new NullReferenceException();
            }            
            this.m_Host.DestroyModule();            
        }

        #endregion 重写基类方法
   

        
    }
}
