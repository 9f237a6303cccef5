// 邮件附件状态
public enum e_type_MAIL_APPENDIX_STATUS
{
    MAIL_APPENDIX_NULL = 0,     //无附件    
    MAIL_APPENDIX_NORMAL,       //领取
    MAIL_APPENDIX_DELETE,       //已经删除
}
