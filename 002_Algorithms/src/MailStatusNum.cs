/*
 * Holds the new and total mail counts for one mail type from a MailNum record, built through
 * CreateMailStatusNum. It folds type codes in the same way as MailBase.
 */
using Proto_JavaNet;
 
public class MailStatusNum
{
     private e_type_MAIL type;
     private int newNum;
     private int allNum;

    public MailStatusNum()
    {

    }

    public static MailStatusNum CreateMailStatusNum(MailNum mailNum)
    {
        MailStatusNum mailStatus = new MailStatusNum();
        mailStatus.updateDate(mailNum);
        return mailStatus;
    }

    private void updateDate(MailNum mailNum)
    {

        int numType = mailNum.type;
        newNum = mailNum.numNew;
        allNum = mailNum.numAll;
        // Codes 0, 1 and 2 all become MAIL_TYPE_SYSTEM. For example, a recharge record (2) and a
        // GM record (1) give two separate objects that both report system type.
        if (numType == (int)MailBase.SystemMailType.MAIL_TYPE_SYSTEM || numType == (int)MailBase.SystemMailType.MAIL_TYPE_RECHARGE 
            || numType == (int)MailBase.SystemMailType.MAIL_TYPE_GM)
        {
            type = e_type_MAIL.MAIL_TYPE_SYSTEM;
        }
        else
        {
            type = (e_type_MAIL)numType;
        }
    }

    public e_type_MAIL MailType
    {
        get { return type; }
        set { type = value; }
    }
    public int NewNum
    {
        get { return newNum; }
        set { newNum = value; }
    }
    public int AllNum
    {
        get { return allNum; }
        set { allNum = value; }
    }
}
