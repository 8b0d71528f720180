using System;
using System.Runtime.InteropServices;

namespace NetSDKCS
{
    #region 物联网业务相关
    /// <summary>
    /// 修改设备联动规则属性输入参数
    /// </summary>
    public struct NET_IN_THINGS_SERVICE_MODRULE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
        /// <summary>
        /// 规则ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRuleID;
        /// <summary>
        /// 属性类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szClassName;
        /// <summary>
        /// 规则内容类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRuleContentType;
        /// <summary>
        /// 规则内容信息结构体
        /// </summary>
        public NET_THINGS_SERVICE_RULECONTENT stuRuleContent;
    }

    /// <summary>
    /// 修改设备联动规则属性输出参数
    /// </summary>
    public struct NET_OUT_THINGS_SERVICE_MODRULE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 错误码
        /// </summary>
        public int nErrcode;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
    }

    /// <summary>
    /// 查询设备联动规则属性输入参数
    /// </summary>
    public struct NET_IN_THINGS_SERVICE_QUERULE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
        /// <summary>
        /// 规则页面大小
        /// </summary>
        public int nPageSize;
        /// <summary>
        /// 规则页数 从0开始
        /// </summary>
        public int nPage;
        /// <summary>
        /// 属性类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szClassName;
    }

    /// <summary>
    /// 联动规则的内容
    /// </summary>
    public struct NET_THINGS_SERVICE_QUERULE_RULECONTENT
    {
        /// <summary>
        /// 规则内容类型
        /// </summary>
        public EM_THINGS_RULECONTENT_TYPE emRuleContentType;
        /// <summary>   
        /// pstuTrigger 申请的个数
        /// </summary>
        public int nMaxTriggerNum;
        /// <summary>
        /// pstuTrigger 实际返回的个数
        /// </summary>
        public int nRetTriggerNum;
        /// <summary>
        /// 触发器信息
        /// 指向 NET_THINGS_SERVICE_TRIGGER_INFO 的指针 由用户预先申请内存传入
        /// </summary>
        public IntPtr pstuTrigger;
        /// <summary>
        /// pstuAction 申请的个数
        /// </summary>
        public int nMaxActionNum;
        /// <summary>
        /// pstuAction 实际返回的个数
        /// </summary>
        public int nRetActionNum;
        /// <summary>
        /// 动作信息
        /// 指向 NET_THINGS_SERVICE_ACTION_INFO 的指针 由用户预先申请内存传入
        /// </summary>
        public IntPtr pstuAction;
        /// <summary>
        /// pstuCondition 申请的个数
        /// </summary>
        public int nMaxConditionNum;
        /// <summary>
        /// pstuCondition 实际返回的个数
        /// </summary>
        public int nRetConditionNum;
        /// <summary>
        /// 执行条件
        /// 指向 NET_THINGS_SERVICE_CONDITION_INFO 的指针 由用户预先申请内存传入
        /// </summary>
        public IntPtr pstuCondition;
        /// <summary>
        /// 预留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string szReserve;
    }
    /// <summary>
    /// 规则结构体
    /// </summary>
    public struct NET_THINGS_SERVICE_QUERULE_RULES
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 规则使能
        /// </summary>
        public bool bEnable;
        /// <summary>
        /// 规则ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRuleID;
        /// <summary>
        /// 规则内容
        /// </summary>
        public NET_THINGS_SERVICE_QUERULE_RULECONTENT stuRuleContent;
    }

    /// <summary>
    /// 查询设备联动规则属性输出参数
    /// </summary>
    public struct NET_OUT_THINGS_SERVICE_QUERULE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 错误码
        /// </summary>
        public int nErrcode;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
        /// <summary>
        /// 总页数
        /// </summary>
        public int nPageCount;
        /// <summary>
        /// 页面大小
        /// </summary>
        public int nPageSize;
        /// <summary>
        /// 规则总数
        /// </summary>
        public int nTotal;
        /// <summary>
        /// 当前页
        /// </summary>
        public int nPage;
        /// <summary>
        /// 实际返回的规则个数
        /// </summary>
        public int nRetRulesNum;
        /// <summary>
        /// 申请的规则个数
        /// </summary>
        public int nMaxRulesNum;
        /// <summary>
        /// 规则列表
        /// 指向 NET_THINGS_SERVICE_QUERULE_RULES 的指针，由用户预先申请内存传入
        /// </summary>
        public IntPtr pstuRules;
    }

    /// <summary>
    /// 修改设备联动规则使能状态输入参数
    /// </summary>
    public struct NET_IN_THINGS_SERVICE_ENABLE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
        /// <summary>
        /// 规则使能状态 true 使能 false 禁用
        /// </summary>
        public bool bEnable;
        /// <summary>
        /// 规则ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szRuleID;
        /// <summary>
        /// 属性类型
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szClassName;
    }

    /// <summary>
    /// 修改设备联动规则使能状态输出参数
    /// </summary>
    public struct NET_OUT_THINGS_SERVICE_ENABLE
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 错误码
        /// </summary>
        public int nErrcode;
        /// <summary>
        /// 产品ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szProductID;
        /// <summary>
        /// 设备ID
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szDeviceID;
    }
    #endregion

    #region 4.1.27　热成像任意多边形温度查询
    /// <summary>
    /// NET_EM_CONFIG_TEMPERATUREMEASURE_RANDOMREGIONTEMPER 接口输入参数
    /// </summary>
    public struct NET_IN_RADIOMETRY_RANDOM_REGION_TEMPER
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 通道号（测温通道号）
        /// </summary>
        public int nChannel;
        /// <summary>
        /// 坐标点个数
        /// </summary>
        public int nPointNum;
        /// <summary>
        /// 自定义框坐标，点坐标归一化至[0-8192)，目前只接收（nPointNum,nPointNum）个，与接口能力级配置枚举保持一致
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public NET_POINT[] stuPolygon;
    }


    /// <summary>
    /// 温度测量区域信息
    /// </summary>
    public struct NET_RADIOMETRY_REGION_TEMP_INFO
    {
        /// <summary>
        /// 测温单位
        /// <see cref="EM_TEMPERATURE_UNIT"/>
        /// </summary>
        public EM_TEMPERATURE_UNIT emTemperatureUnit;
        /// <summary>
        /// 自定义区域内部平均温度
        /// </summary>
        public int nTemperAver;
        /// <summary>
        /// 自定义区域内部最高温度
        /// </summary>
        public int nTemperMax;
        /// <summary>
        /// 自定义区域内部最小温度
        /// </summary>
        public int nTemperMin;
        /// <summary>
        /// 自定义区域内部最大温度点坐标，范围均为[0,8192]
        /// </summary>
        public NET_POINT stuTemperMaxPoint;
        /// <summary>
        /// 自定义区域内部最小温度点坐标，范围均为[0,8192]
        /// </summary>
        public NET_POINT stuTemperMinPoint;
        /// <summary>
        /// 保留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] byReserved;
    }

    /// <summary>
    /// NET_EM_CONFIG_TEMPERATUREMEASURE_RANDOMREGIONTEMPER 接口输出参数
    /// </summary>
    public struct NET_OUT_RADIOMETRY_RANDOM_REGION_TEMPER
    {
        /// <summary>
        /// 结构体大小
        /// </summary>
        public uint dwSize;
        /// <summary>
        /// 温度测量区域信息
        /// </summary>
        public NET_RADIOMETRY_REGION_TEMP_INFO stuRegionTempInfo;
    }
    #endregion

    #region 插卡测温事件

    /// <summary>
    /// 聚焦状态
    /// </summary>
    public struct NET_A_CFG_CAP_FOCUS_STATUS
    { 
        /// <summary>
        /// 聚焦状态<see cref="EM_FOCUS_STATE"/>
        /// </summary>
        public int nAutofocusPeak;
        /// <summary>
        /// 未知
        /// </summary>
        public double dFocus;
        /// <summary>
        /// 未知
        /// </summary>
        public double dZoom;
        /// <summary>
        /// 聚焦状态正常显示<see cref="EM_NET_FOCUS_STATUS"/>
        /// </summary>
        public int nStatus;
    }

    /// <summary>
    /// 热点告警事件（与DEV_EVENT_THERMAL_HOTSPOT_WARNING_INFO相比增加了温升值和相机镜头作用域）
    /// </summary>
    public struct NET_A_DEV_EVENT_HOTSPOT_WARNING_INFO
    {
        /// <summary>
        /// 通道号。热点告警事件、降采样监测事件使用
        /// </summary>
        public int nChannelID;
        /// <summary>
        /// 事件动作，0：开始，1：停止
        /// </summary>
        public int nAction;
        /// <summary>
        /// 事件名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_128)]
        public string szName;
        /// <summary>
        /// Every field of this struct is copied to and from the native library by position. With no
        /// StructLayout attribute, C# treats the struct as sequential, so the field order and types
        /// have to match the native definition exactly. Inserting, removing, reordering or resizing
        /// any field, including szName's constant above, shifts every later offset: UTC,
        /// stuFileInfo, the point, the value, the unit and the 256-byte reserve would then all be
        /// read from the wrong bytes. This double also follows a fixed-length inline string, so the
        /// marshaller may insert padding before it to align it. Changing szName's size can
        /// therefore move PTS by more than the change itself.
        /// </summary>
        public double PTS;
        /// <summary>
        ///  事件发生的UTC时间，为相对于1970年1月1日0时0分0秒0毫秒的UTC毫秒偏移
        /// </summary>
        public NET_TIME_EX UTC;
        /// <summary>
        /// This file-info struct is embedded by value, not through a pointer, so its whole size is
        /// part of this struct. Any change to NET_EVENT_FILE_INFO's layout shifts nEventID and
        /// everything after it.
        /// </summary>
        public NET_EVENT_FILE_INFO stuFileInfo;

        /// <summary>
        /// This is declared unsigned, so the four native bytes are read as they are. An ID with the
        /// top bit set comes out as a large positive number instead of a negative one. Changing the
        /// type to int keeps the layout but changes how such IDs compare and print.
        /// </summary>
        public uint nEventID;
        /// <summary>
        /// NET_POINT is embedded by value between the event ID and the hotspot value. Its size sets
        /// where fHotSpotValue and the unit field are read from.
        /// </summary>
        public NET_POINT stuPoint;
        /// <summary>
        /// The number alone carries no unit. Read it together with nTemperatureUnit just below,
        /// which says whether it is Celsius or Fahrenheit. Comparing two hotspot values reported in
        /// different units gives wrong results unless one is converted first.
        /// </summary>
        public float fHotSpotValue;
        /// <summary>
        /// 当前报警中的最大测温值单位，摄氏度/华氏度；该参数同步获取和设置云台测温单位配置
        /// </summary>
        public EM_A_NET_TEMPERATURE_UNIT nTemperatureUnit;
        /// <summary>
        /// 保留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
        public byte[] byReserved;
    }

    /// <summary>
    /// 热成像温度项告警。点温事件使用
    /// </summary>
    public struct NET_A_DEV_EVENT_HEAT_IMAGING_TEMPER_INFO
    {
        #region 热成像设备、TIANDY设备使用
        /// <summary>
        /// 规则名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_64)]
        public string szName;
        /// <summary>
        /// The same positional layout rule applies to this struct. nAlarmId sits between the fixed
        /// 64-length name buffer and emResult. The reserved strings further down (reserved1 with 4
        /// characters, reserved with 868) only hold space so that later fields and the total size
        /// match the native definition. Shrinking or dropping them changes the size the library
        /// expects. Because szName is a ByValTStr, a managed string longer than the buffer is cut
        /// off to fit, with room left for the terminator, when it is marshalled to native.
        /// </summary>
        public  int nAlarmId;
        /// <summary>
        /// 测量结果<see cref="NET_RADIOMETRY_RESULT"/>
        /// </summary>
        public NET_RADIOMETRY_RESULT emResult;
        /// <summary>
        /// 告警条件，报警阈值
        /// <see cref="NET_RADIOMETRY_ALARMCONTION"/>
        /// </summary>
        public NET_RADIOMETRY_ALARMCONTION emAlarmContion;
        /// <summary>
        /// 温度值
        /// </summary>
        public float fTemperatureValue;
        /// <summary>
        /// 温度单位
        /// </summary>
        public EM_A_NET_TEMPERATURE_UNIT emTemperatureUnit;
        /// <summary>
        /// 告警位置（归一化÷8192），原始分辨率。
        /// </summary>
        public NET_POINT stCoordinate;
        /// <summary>
        /// 预置点编号
        /// </summary>
        public uint nPresetID;
        /// <summary>
        /// 通道号。热点告警事件、降采样监测事件使用
        /// </summary>
        public uint nChannel;
        #endregion

        #region 热成像设备使用
        /// <summary>
        /// 事件动作，0：开始，1：停止
        /// </summary>
        public int nAction;
        /// <summary>
        /// 区域坐标信息
        /// </summary>
        public NET_POLY_POINTS stuAlarmCoordinates;
        /// <summary>
        /// 是否使用扩展字符集szNameEx，SDK内部使用
        /// </summary>
        public bool bUseNameEx;
        /// <summary>
        /// 字节对齐
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string reserved1;
        /// <summary>
        /// 扩展字符集名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_128)]
        public string szNameEx;
        /// <summary>
        /// 事件信息扩展字段
        /// </summary>
        public NET_EVENT_INFO_EXTEND stuEventInfoEx;
        /// <summary>
        /// 判断阈值
        /// </summary>
        public float fThreshold;
        /// <summary>
        /// 斜率周期
        /// </summary>
        public int nSlopePeriod;
        /// <summary>
        /// 突变斜率
        /// </summary>
        public float fSlopeMutation;
        /// <summary>
        /// 通道号。热点告警事件、降采样监测事件使用
        /// </summary>
        public int nChannelID;
        /// <summary>
        /// 保留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 868)]
        public string reserved;
        #endregion
    }
    #endregion

    /// <summary>
    /// 多人数量检测事件信息
    /// </summary>
    public struct NET_DEV_EVENT_MULTI_MAN_NUM_DETECTION_INFO
    {
        /// <summary>
        ///通道号
        /// </summary>
        public int nChannelID;

        /// <summary>
        ///事件动作 0:持续 需要参考dbPTS时间戳
        /// </summary>
        public int nAction;

        /// <summary>
        ///事件信息
        /// </summary>
        public NET_EVENT_INFO_EXTEND stuEventInfoEx;

        /// <summary>
        ///智能规则名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_128)]
        public string szName;

        /// <summary>
        ///目标类型 "Human" :人 
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_MAX_EVENT_STRING_16)]
        public string szClass;

        /// <summary>
        ///时间戳(单位是秒)
        /// </summary>
        public double dbPTS;

        /// <summary>
        ///UTC时间
        /// </summary>
        public NET_TIME_EX stuUTC;

        /// <summary>
        ///人数
        /// </summary>
        public int nObjectsRealNum;

        /// <summary>
        ///骤减人数
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public NET_MSG_OBJECT[] stuObjects;

        /// <summary>
        ///检测边框信息,见NET_DETECT_RECT_INFO结构体
        ///输出SDK分配内存，用户使用接口释放
        /// </summary>
        public IntPtr pstuDetectRegionInfo;

        /// <summary>
        ///检测边框信息组左上右下坐标个数
        /// </summary>
        public int nDetectRegionInfoCount;

        /// <summary>
        /// 保留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1016)]
        public sbyte[] szReserved;
    }

    /// <summary>
    /// 视频诊断(污渍识别)事件信息
    /// </summary>
    public struct NET_DEV_EVENT_VIDEOABNORMALDETECTION_INFO
    {
        /// <summary>
        ///通道号
        /// </summary>
        public int nChannelID;

        /// <summary>
        ///事件名称，如 "VideoAbnormalDetection"(视频诊断事件)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_128)]
        public string szName;

        /// <summary>
        ///预留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_4)]
        public string bReserved1;

        /// <summary>
        ///时间戳(单位是秒)
        /// </summary>
        public double PTS;

        /// <summary>
        ///UTC时间
        /// </summary>
        public NET_TIME_EX UTC;

        /// <summary>
        ///事件ID
        /// </summary>
        public int nEventID;

        /// <summary>
        ///状态文件信息
        /// </summary>
        public NET_EVENT_FILE_INFO stuFileInfo;

        /// <summary>
        ///事件动作 0:脉冲
        /// </summary>
        public byte bEventAction;

        /// <summary>
        ///污点类型
        /// </summary>
        public byte bType;

        /// <summary>
        ///预留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] byReserved;

        /// <summary>
        ///当bIntelliSend为TRUE时该字段有效，标识详细事件的发送类型,
        ///使用NET_SNAP_FLAG_TYPE对应的掩码来进行按位与。
        /// </summary>
        public byte byImageIndex;

        /// <summary>
        ///所包含的图片类型掩码
        /// </summary> 
        public uint dwSnapFlagMask;

        /// <summary>
        ///标识事件来源设备索引,默认值-1 无效
        /// </summary>
        public int nSourceIndex;

        /// <summary>
        ///标识事件来源设备序列号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szSourceDevice;

        /// <summary>
        ///事件发生次数(一般不会赋值,请不要使用这个字段)
        /// </summary>
        public uint nOccurrenceCount;

        /// <summary>
        ///智能事件通用信息
        /// </summary>
        public NET_EVENT_INTELLI_COMM_INFO stuIntelliCommInfo;

        /// <summary>
        ///场景图片信息列表
        /// </summary>
        public NET_SCENE_IMAGE_INFO_EX stuSceneImage;

        /// <summary>
        ///图片属性信息列表  见NET_IMAGE_INFO_EX2结构体
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public NET_IMAGE_INFO_EX2[] stuImageInfo;

        /// <summary>
        ///存储图片信息列表的元素个数
        /// </summary>
        public int nImageInfoNum;

        /// <summary>
        ///事件信息扩展字段
        /// </summary>
        public NET_EVENT_INFO_EXTEND stuEventInfoEx;

        /// <summary>
        /// 保留字节
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
        public string byReserved2;
    }

    #region NET_A_DEV_EVENT_OCR_DETECTION_INFO OCR事件上报结构体
    /// <summary>
    /// ocr事件上报结构体
    /// </summary>
    public struct NET_A_DEV_EVENT_OCR_DETECTION_INFO
    {
        /// <summary>
        ///通道号
        /// </summary>
        public int nChannelID;

        /// <summary>
        ///事件动作
        /// </summary>
        public int nAction;

        /// <summary>
        ///规则名称
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_128)]
        public string szName;

        /// <summary>
        ///事件类型,"OCRDetection"
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_MAX_EVENT_STRING_16)]
        public string szClass;

        /// <summary>
        ///规则ID
        /// </summary>
        public uint nRuleId;

        /// <summary>
        ///组信息 用来计算触发次数 当这个组中触发的数量等于组内规则个数，事件就会触发
        /// </summary>
        public int nGroupID;

        /// <summary>
        ///组内规则个数
        /// </summary>
        public int nCountInGroup;

        /// <summary>
        ///组内规则ID
        /// </summary>
        public int nIndexInGroup;

        /// <summary>
        ///UTC时间
        /// </summary>
        public NET_TIME_EX stuUTC;

        /// <summary>
        ///UTC时间的毫秒部分
        /// </summary>
        public uint nUTCMS;

        /// <summary>
        ///时间戳（单位是毫秒）
        /// </summary>
        public double dbPTS;

        /// <summary>
        ///事件ID
        /// </summary>
        public uint nEventID;

        /// <summary>
        ///预置点编号
        /// </summary>
        public uint nPresetID;

        /// <summary>
        ///识别结果
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_256)]
        public string szContent;

        /// <summary>
        ///检测类型
        /// </summary>
        public EM_OCR_DETECTION_DETECT_TYPE emDetectType;

        /// <summary>
        ///触发类型
        /// </summary>
        public EM_OCR_DETECTION_TRIGGER_TYPE emTriggerType;

        /// <summary>
        ///字段规则场景图信息 
        /// </summary>
        public NET_SCENE_IMAGE_INFO stuSceneImage;

        /// <summary>
        ///图片属性信息列表 见NET_IMAGE_INFO_EX2结构体
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public NET_IMAGE_INFO_EX2[] stuImageInfo;

        /// <summary>
        ///存储图片信息列表的元素个数
        /// </summary>
        public int nImageInfoNum;

        /// <summary>
        ///当前缓存报警单车上报内容数量
        /// </summary>
        public uint nObjectNum;

        /// <summary>
        ///当前缓存的报警数据
        /// 指向 NET_ALARM_OBJECT_INFO_EX 的指针， 由用户分配和释放。
        /// (具体结构体参考：DLL\netsdk_struct_win.h NET_ALARM_OBJECT_INFO_EX)
        /// </summary>
        public IntPtr pstuObjectInfo;

        /// <summary>
        ///保留扩展
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1012)]
        public sbyte[] szReserved;
    }
    #endregion


    /// <summary>
    ///AI分类训练+验证标注类型限制
    /// </summary>
    public struct NET_LABEL_LIMIT_INFO
    {   /// <summary>
        ///一级标签框个数下限
        /// </summary>
        public uint nMinNumMarkTypeLevel1;
        /// <summary>
        ///一级标签框个数上限
        /// </summary>
        public uint nMaxNumMarkTypeLevel1;
        /// <summary>
        ///二级标签框个数下限
        /// </summary>
        public uint nMinNumMarkTypeLevel2;
        /// <summary>
        ///二级标签框个数上限
        /// </summary>
        public uint nMaxNumMarkTypeLevel2;
        /// <summary>
        ///三级标签框个数下限
        /// </summary>
        public uint nMinNumMarkTypeLevel3;
        /// <summary>
        ///三级标签框个数上限
        /// </summary>
        public uint nMaxNumMarkTypeLevel3;
        /// <summary>
        ///保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 240)]
        public string szResvered;
    }

    /// <summary>
    /// 训练初筛条件
    /// </summary>
    public struct NET_PRE_TRAIN_CHECK_INFO
    {
        /// <summary>
        ///已有项个数
        /// </summary>
        public int nImgFormatNum;

        /// <summary>
        ///ai视频源支持图片格式
        /// "jpg" 
        /// "bmp"
        /// "png"
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NetSDKExtendFieldSize.NET_COMMON_STRING_100)]
        public string szImgFormat;

        /// <summary>
        ///AI分类训练+验证标注类型限制
        /// </summary>
        public NET_LABEL_LIMIT_INFO stulabelLimit;

        /// <summary>
        ///资源图片最大内存 单位字节
        /// </summary> 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] nMaxImgSize;

        /// <summary>
        ///资源图片最小分辨率 WIDTH,HEIGHT
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] nMinImgSize;

        /// <summary>
        ///资源图片中上传的标注框资源分辨率小于限制最小分辨率时标注数
        /// </summary>
        public uint nMinObjNum;

        /// <summary>
        ///打标和设置过滤列表数值信息长度
        ///当该长度小于预期时用户需调接口使用剩余项，小于长度值的项仍保存
        /// </summary>
        public uint nminTrainDataListLen;

        /// <summary>
        ///未知
        /// </summary>
        public int nNegativeSampleEnable;
        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 252)]
        public string szResvered;
    }

    /// <summary>
    /// 资源信息和训练+验证标注类型限制
    /// </summary>
    public struct NET_CLASSIFY_RESOURCE_INFO
    {
        /// <summary>
        ///AI算法类型
        /// </summary>
        public EM_AI_SOLUTION_ALGORITHM_TYPE emAlgorithmType;
        /// <summary>
        ///资源支持标签类型分级
        /// </summary>
        public uint nMarkTypeLevel;
        /// <summary>
        ///训练条件
        /// </summary>
        public NET_PRE_TRAIN_CHECK_INFO stupreTrainCheck;
        /// <summary>
        ///图像形状数量
        /// </summary>
        public int nSupportMarkTypeShapeNum;
        /// <summary>
        ///资源支持标签框编辑形状，如：
        ///"CUBOID":长方体，
        ///"RECT":矩形框，
        ///"ELLIPSE":椭圆，
        ///"POLYLINE":线段，
        ///"MULTIPOLYLINE":折线，
        ///"KEYPOINT":关键点，
        ///"MULTIPOLYGON":多边形 
        ///此字段长度已经预留足够的扩充空间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4096)]
        public string szSupportMarkTypeShape;
        /// <summary>
        ///资源使用情况_训练集
        /// </summary>
        public uint nTrain;
        /// <summary>
        ///资源使用情况_验证集
        /// </summary>
        public uint nVerify;
        /// <summary>
        /// 保留字段
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 252)]
        public string szResvered;
    }
}
