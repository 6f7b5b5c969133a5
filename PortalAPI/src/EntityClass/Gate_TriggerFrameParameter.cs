/*
 * Holds a trigger frame as a protocol byte plus raw configuration bytes. Nothing here builds,
 * checks or parses ConfigData, so its layout, its length limit and the value ranges listed above
 * must be enforced by whoever fills it. ConfigData starts null.
 */
namespace PortalAPI.EntityClass
{
    /// <summary>
    /// Gate200穿透深度
    /// 控制器直接触发协议
    /// 协议版本1.0，整体字段不能超过300字节
    /// 帧类型
    /// 协议版本1.0版本，0x01表示配置短数据帧触发
    /// 0x02表示配置长数据帧触发
    /// 0x03表示配置经典盘点标签触发
    /// 0x04表示配置getFastID盘点标签触发
    /// 0x05表示配置高速盘点EPCID模式
    /// 0x06表示配置高速盘点EPCTID模式
    /// 0x07表示配置实时EPC数据模式
    /// 0x08表示RS485标签触发
    /// 数据长度
    /// 0x00 0x0D
    /// 0x00 0x0B
    /// 0x00 0x09
    /// 0x00 0x0A
    /// 0x00 0x07
    /// 0x00 0x0D
    /// 0x00 0x0B
    /// 0x00 0x09
    /// 数据内容
    /// Unit8类型
    /// 以 “05  00”
    /// 开始是高速盘点EPCTID协议。
    /// Q值
    /// 1个字节范围0~7
    /// 描述：对应ISO18000-6C中的Q这个参数
    /// session值
    /// 1个字节范围0~3
    /// 描述：对应ISO18000-6C中的session这个参数
    /// Target值
    /// 1个字节范围0~1
    /// 描述：0为A 1为B，选择盘存时目标inventoried状态值
    /// 翻转方式
    /// 1个字节范围0~2
    /// 描述：对应ISO18000-6C中的session这个参数
    /// 0表示0对应翻转为1，1表示1对应翻转为0， 2表示交替翻转
    /// 选择动作
    /// 1个字节范围-
    /// 描述：对应对应ISO18000-6C中的Action(v1.1)，取值为0~7
    /// 0：完全匹配 选择ABB动作
    /// 1：完全匹配 选择AA动作
    /// 2：完全匹配 选择BB动作
    /// 3：完全匹配 选择空动作
    /// 4：非完全匹配 选择BB动作
    /// 5：非完全匹配 选择空动作
    /// 6：非完全匹配 选择AA动作
    /// 7：非完全匹配 选择A~动作
    /// 选择内存
    /// 1个字节范围0~3
    /// 描述：选择标签的内存区，对应ISO18000-6C中的MemBank(v1.1)，取值为0~3
    /// 0：保留区
    /// 1：epc区
    /// 2：tid区
    /// 3：用户区
    /// 低位数据偏移地址
    /// 1个字节
    /// 描述：标签EPC的开始地址。此处以bit为单位。
    ///掩码值
    ///n个字节
    ///描述: 长度由 内存偏移地址+掩码位数决定。
    ///如果长度不是整的Byte数，则多出来的位为reserver，设置为0。
    /// 
    /// </summary>
    public class Gate_TriggerFrameParameter
    {
        /// <summary>
        /// A plain byte rather than an enum, so any frame type number is accepted, including
        /// numbers outside the listed set.
        /// </summary>
        public byte Protocol;
        public byte[] ConfigData;
    }
}
