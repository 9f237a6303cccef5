/*
 * Holds a mail's header as copied from the server's Proto_JavaNet.MailBase record, with read/write
 * properties for each field. updateData folds the system, GM and recharge mail codes into one
 * MAIL_TYPE_SYSTEM type and casts any other code directly. Status and appendix codes are cast to
 * their enums without checks.
 */
using Proto_JavaNet;
public class MailBase
{
    /// <summary>
    /// Server codes 0, 1 and 2, all treated as system mail on the client.
    /// </summary>
    public enum SystemMailType
    {
        MAIL_TYPE_SYSTEM = 0,
        MAIL_TYPE_GM = 1,			//GM邮件
        MAIL_TYPE_RECHARGE = 2,
    };

    // mail list data
    private long mailId;            // 邮件id 
    private e_type_MAIL mailType;	// 0系统邮件、1GM邮件、2充值邮件
    private e_type_MAIL_STATUS mailStatus;	// 邮件状态 0未读 1已读
    private long senderId;			// 发送人的id,系统邮件为0
    private string senderName;			// 发送人名字，系统发送的默认为系统
    private e_type_MAIL_APPENDIX_STATUS appendixStatus;	// 附件状态 0无附件 1附件未锁 2附件已锁
    /// <summary>
    /// Starts empty, but updateData overwrites it with whatever the server sends.
    /// </summary>
    private string title = string.Empty;				// 邮件标题
    private long createDate;		// 创建时间 单位：(毫秒)
    private long endDate;			// 到期时间 单位：(毫秒) -1表示无期限
    public MailBase()
    {
    }

    //最大输入字符数量
    public static int INPUT_CHAR_NUM_LIMIT
    {
        // Reads the setting again on every access, so a changed setting takes effect at once.
        get { return SettingManager.SEND_MAIL_CHAR_NUM_LIMIT; }
    }

    public void updateData(Proto_JavaNet.MailBase mailBase)
    {
        this.mailId = mailBase.id;
        this.mailStatus = (e_type_MAIL_STATUS)mailBase.mailStatus;
        // For example, code 1 (GM) becomes MAIL_TYPE_SYSTEM, while code 3 is cast straight to the
        // e_type_MAIL value 3.
        if (mailBase.mailType == (int)SystemMailType.MAIL_TYPE_SYSTEM
            || mailBase.mailType == (int)SystemMailType.MAIL_TYPE_RECHARGE
            || mailBase.mailType == (int)SystemMailType.MAIL_TYPE_GM )
        {
            this.mailType = e_type_MAIL.MAIL_TYPE_SYSTEM;
        }
        else
        {
            this.mailType = (e_type_MAIL)mailBase.mailType;
        }
        this.senderId = mailBase.senderId;
        this.senderName = mailBase.senderName;
        this.title = mailBase.title;
        this.createDate = mailBase.createDate;
        this.endDate = mailBase.endDate;
        // An enum cast accepts any int, so an unknown code gives an unnamed value and raises no
        // error.
        this.appendixStatus = (e_type_MAIL_APPENDIX_STATUS)mailBase.appendixStatus;
    }

    public long MailId
    {
        get { return mailId; }
        set { this.mailId = value; }
    }
    public e_type_MAIL MailType
    {
        get { return mailType; }
        set { this.mailType = value; }
    }
    public e_type_MAIL_STATUS MailStatus
    {
        get { return mailStatus; }
        set { this.mailStatus = value; }
    }
    public long SenderId
    {
        get { return senderId; }
        set { this.senderId = value; }
    }
    public string SenderName
    {
        get { return senderName; }
        set { this.senderName = value; }
    }
    public e_type_MAIL_APPENDIX_STATUS AppendixStatus
    {
        get { return appendixStatus; }
        set { this.appendixStatus = value; }
    }
    public string Title
    {
        get { return title; }
        set { this.title = value; }
    }
    public long CreateDate
    {
        get { return createDate; }
        set { this.createDate = value; }
    }
    public long EndDate
    {
        get { return endDate; }
        set { this.endDate = value; }
    }
}
