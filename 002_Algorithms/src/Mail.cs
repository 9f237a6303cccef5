/*
 * A full mail: the body text, gift amounts and attachments, on top of the header fields in
 * MailBase. updateData copies the body fields from the read-mail message, passes the nested base
 * record to the header overload, and then rebuilds the attachment list.
 */
using System.Collections.Generic;
using Proto_JavaNet;
public class Mail : MailBase
{
    string content;           // 邮件内容
    int giveMoney1;            // 赠送银两绑定铜钱
    int giveMoney2;            // 赠送通宝
    int giveMoney3;            // 赠送锦铜幣
    int giveElite;             // 赠送精英
    int givePrestige;          // 赠送威望
    List<ActorItem> mailItemList;    // 邮件物品

    public Mail():base()
    {

    }
    public void updateData(S2CReadMail readMail)
    {
        this.content = readMail.mail.content;
        this.giveElite = readMail.mail.giveElite;
        this.giveMoney1 = readMail.mail.giveMoney1;
        this.giveMoney2 = readMail.mail.giveMoney2;
        this.giveMoney3 = readMail.mail.giveMoney3;
        this.givePrestige = readMail.mail.givePrestige;
        // Because the argument type differs, this calls the inherited header overload, not this
        // method again.
        this.updateData(readMail.mail.@base);
        List<MailItem> mailItemArrayList = readMail.mail.items;
        List<ActorItem> toMailItemList = new List<ActorItem>();
        // Null server items give an empty list, so MailItemList is not null after updateData,
        // although it is null before the first call.
        if (mailItemArrayList != null)
        {
            for (int i = 0; i < mailItemArrayList.Count; i++)
            {
                // Each attachment becomes a new ActorItem carrying only its model id and count.
                ActorItem item = new ActorItem();
                item.ItemID = mailItemArrayList[i].itemModelId;
                item.Count = mailItemArrayList[i].itemCount;
                toMailItemList.Add(item);
            }
        }

        // Replaces the attachment list as a whole rather than adding to the old one.
        mailItemList = toMailItemList;

    }


    public string Content
    {
        get { return content; }
        set { this.content = value; }
    }
    public int GiveMoney1
    {
        get { return giveMoney1; }
        set { this.giveMoney1 = value; }
    }
    public int GiveMoney2
    {
        get { return giveMoney2; }
        set { this.giveMoney2 = value; }
    }
    public int GiveMoney3
    {
        get { return giveMoney3; }
        set { this.giveMoney3 = value; }
    }
    public int GiveElite
    {
        get { return giveElite; }
        set { this.giveElite = value; }
    }
    public int GivePrestige
    {
        get { return givePrestige; }
        set { this.givePrestige = value; }
    }
    public List<ActorItem> MailItemList
    {
        get { return mailItemList; }
        set { this.mailItemList = value; }
    }
}
