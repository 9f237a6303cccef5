// 邮件类型
public enum e_type_MAIL
{
    MAIL_TYPE_ALL = -1,         //全部
    MAIL_TYPE_SYSTEM = 0,      //系统
    MAIL_TYPE_REWARD = 3,      //奖励
    MAIL_TYPE_PLAYER = 4       //玩家
}
