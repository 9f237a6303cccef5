// Stand-in for the game's servers: friends and mail.
using System;
using System.Collections.Generic;
using System.Linq;
using Proto_JavaNet;

namespace GameServer
{
    using Mail = Proto_JavaNet.Mail;

    public partial class Server
    {
        const int MAX_FRIEND_NUM = 50;

        void RegisterSocial()
        {
            On<C2SGetFriendList>(CmdCode.FRIEND_GET_LIST, (a, m) =>
            {
                S2CGetFriendList reply = new S2CGetFriendList { maxFriendNum = MAX_FRIEND_NUM };
                foreach (KeyValuePair<long, int> friend in a.Friends)
                    reply.friends.Add(ByGuild(friend.Key).FriendInfo(friend.Value));
                a.Send(CmdCode.FRIEND_GET_LIST, reply);
            });
            On<C2SFindFriendList>(CmdCode.FRIEND_SEARCH_LIST, (a, m) =>
            {
                S2CFindFriendList reply = new S2CFindFriendList();
                foreach (Account other in mAccounts.Values.Where(o => o != a && o.Guild != null
                    && (o.Id.ToString() == m.keyWord || m.keyWord.Length > 0 && o.Name.Contains(m.keyWord))))
                {
                    int state;
                    reply.friends.Add(other.FriendInfo(a.Friends.TryGetValue(other.Id, out state) ? state : (int)Friend.RelationState.Stranger));
                }
                a.Send(CmdCode.FRIEND_SEARCH_LIST, reply);
            });
            OnFriend<C2SAddFriend>(CmdCode.FRIEND_ADD, m => m.friendId, (a, id) =>
            {
                if (a.Friends.Count(f => f.Value == (int)Friend.RelationState.Friend) >= MAX_FRIEND_NUM)
                    return "好友已满";
                a.Friends[id] = (int)Friend.RelationState.Friend;
                return null;
            });
            OnFriend<C2SDeleteFriend>(CmdCode.FRIEND_DELETE, m => m.friendId, (a, id) =>
            {
                return a.Friends.Remove(id) ? null : "不是好友";
            });
            OnFriend<C2SShieldingFriend>(CmdCode.FRIEND_SHIELD, m => m.friendId, (a, id) =>
            {
                a.Friends[id] = (int)Friend.RelationState.Shielding;
                return null;
            });
            OnFriend<C2SOffShielding>(CmdCode.FRIEND_OFF_SHIELD, m => m.friendId, (a, id) =>
            {
                int state;
                if (!a.Friends.TryGetValue(id, out state) || state != (int)Friend.RelationState.Shielding)
                    return "没有屏蔽";
                a.Friends.Remove(id);
                return null;
            });
            On<C2SSendPlayerMail>(CmdCode.MAIL_SEND_PLAYER, (a, m) =>
            {
                Account receiver = ByGuild(m.receiverId);
                if (receiver == null)
                {
                    a.Fail(CmdCode.MAIL_SEND_PLAYER, "没有这个玩家");
                    return;
                }
                NewMail(receiver, (int)e_type_MAIL.MAIL_TYPE_PLAYER, a.Id, a.Name, m.title, m.content, new List<MailItem>());
                a.Ok(CmdCode.MAIL_SEND_PLAYER);
            });
            On<C2SSendGmMail>(CmdCode.MAIL_SEND_GM, (a, m) =>
            {
                Console.WriteLine("GameServer: mail to GM from " + a.Name + " (" + (e_type_GM_MAIL)m.type + "): " + m.content);
                a.Ok(CmdCode.MAIL_SEND_GM);
            });
            On<C2SMailList>(CmdCode.MAIL_LIST, (a, m) =>
            {
                List<Mail> mails = MailsOfType(a, m.type);
                S2CMailList reply = new S2CMailList { allCount = mails.Count, newCount = mails.Count(x => x.@base.mailStatus == (int)e_type_MAIL_STATUS.MAIL_STATUS_NEW) };
                reply.mails.AddRange(Page(mails, m.pageIndex, m.pageSize).Select(x => x.@base));
                a.Send(CmdCode.MAIL_LIST, reply);
            });
            OnMail<C2SReadMail>(CmdCode.MAIL_DETAIL, m => m.id, (a, mail, m) =>
            {
                mail.@base.mailStatus = (int)e_type_MAIL_STATUS.MAIL_STATUS_READ;
                a.Send(CmdCode.MAIL_DETAIL, new S2CReadMail { mail = mail });
            });
            OnMail<C2SExtractAttachment>(CmdCode.MAIL_EXTRACT_ATTACHMENT, m => m.id, (a, mail, m) =>
            {
                if (mail.@base.appendixStatus != (int)e_type_MAIL_APPENDIX_STATUS.MAIL_APPENDIX_NORMAL)
                {
                    a.Fail(CmdCode.MAIL_EXTRACT_ATTACHMENT, "没有附件");
                    return;
                }
                Extract(a, mail);
                GuildChanged(a);
                a.Ok(CmdCode.MAIL_EXTRACT_ATTACHMENT);
            });
            On<C2SExtractAttachmentByType>(CmdCode.MAIL_EXTRACT_ATTACHMENT_BY_TYPE, (a, m) =>
            {
                S2CExtractAttachmentByType reply = new S2CExtractAttachmentByType();
                foreach (Mail mail in MailsOfType(a, m.type).Where(x => x.@base.appendixStatus == (int)e_type_MAIL_APPENDIX_STATUS.MAIL_APPENDIX_NORMAL))
                {
                    Extract(a, mail);
                    reply.ids.Add(mail.@base.id);
                    reply.giveMoney1 += mail.giveMoney1;
                    reply.giveMoney2 += mail.giveMoney2;
                    reply.giveMoney3 += mail.giveMoney3;
                    reply.giveElite += mail.giveElite;
                    reply.givePrestige += mail.givePrestige;
                    reply.items.AddRange(mail.items);
                }
                GuildChanged(a);
                a.Send(CmdCode.MAIL_EXTRACT_ATTACHMENT_BY_TYPE, reply);
            });
            On<C2SDeleteMial>(CmdCode.MAIL_DELETE, (a, m) =>
            {
                a.Mails.RemoveAll(x => m.ids.Contains(x.@base.id));
                a.Ok(CmdCode.MAIL_DELETE);
            });
            On<C2SMailGetNum>(CmdCode.MAIL_GET_NUM, (a, m) =>
            {
                S2CMailGetNum reply = new S2CMailGetNum();
                foreach (IGrouping<int, Mail> type in a.Mails.GroupBy(x => x.@base.mailType))
                {
                    reply.nums.Add(new MailNum { type = type.Key, numAll = type.Count(), numNew = type.Count(x => x.@base.mailStatus == (int)e_type_MAIL_STATUS.MAIL_STATUS_NEW) });
                }
                a.Send(CmdCode.MAIL_GET_NUM, reply);
            });
        }

        /// <summary>
        /// A request about another player by guild id; the handler answers an error text or null for done.
        /// </summary>
        void OnFriend<T>(CmdCode iCmd, Func<T, long> iId, Func<Account, long, string> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                long id = iId(m);
                string error = ByGuild(id) == null || id == a.Id ? "没有这个玩家" : iHandler(a, id);
                if (error == null)
                    a.Ok(iCmd);
                else
                    a.Fail(iCmd, error);
            });
        }

        void OnMail<T>(CmdCode iCmd, Func<T, long> iMailId, Action<Account, Mail, T> iHandler)
        {
            On<T>(iCmd, (a, m) =>
            {
                Mail mail = a.Mails.Find(x => x.@base.id == iMailId(m));
                if (mail == null)
                {
                    a.Fail(iCmd, "没有这封邮件");
                    return;
                }
                iHandler(a, mail, m);
            });
        }

        /// <summary>
        /// The mails of a type, newest first: all for MAIL_TYPE_ALL, system, GM and recharge mails for MAIL_TYPE_SYSTEM.
        /// </summary>
        static List<Mail> MailsOfType(Account iAccount, int iType)
        {
            return iAccount.Mails.Where(x => iType == (int)e_type_MAIL.MAIL_TYPE_ALL || x.@base.mailType == iType
                || iType == (int)e_type_MAIL.MAIL_TYPE_SYSTEM && x.@base.mailType <= (int)MailBase.SystemMailType.MAIL_TYPE_RECHARGE)
                .OrderByDescending(x => x.@base.id).ToList();
        }

        /// <summary>
        /// A new mail in the receiver's box, announced to it when it is online (MAIL_NOTIFY).
        /// </summary>
        void NewMail(Account iTo, int iType, long iSenderId, string iSender, string iTitle, string iContent, List<MailItem> iItems)
        {
            Proto_JavaNet.MailBase head = new Proto_JavaNet.MailBase { id = mNextId++, mailType = iType, mailStatus = (int)e_type_MAIL_STATUS.MAIL_STATUS_NEW,
                senderId = iSenderId, senderName = iSender, title = iTitle, createDate = DateTimeOffset.Now.ToUnixTimeMilliseconds(), endDate = -1,
                appendixStatus = (int)(iItems.Count > 0 ? e_type_MAIL_APPENDIX_STATUS.MAIL_APPENDIX_NORMAL : e_type_MAIL_APPENDIX_STATUS.MAIL_APPENDIX_NULL) };
            Mail mail = new Mail { @base = head, content = iContent };
            mail.items.AddRange(iItems);
            iTo.Mails.Add(mail);
            iTo.Send(CmdCode.MAIL_NOTIFY, new S2CNewMailNotice { id = (int)head.id, senderName = iSender });
        }

        void Extract(Account iAccount, Mail iMail)
        {
            iMail.@base.appendixStatus = (int)e_type_MAIL_APPENDIX_STATUS.MAIL_APPENDIX_DELETE;
            AddMoney(iAccount, 1, iMail.giveMoney1);
            AddMoney(iAccount, 2, iMail.giveMoney2);
            AddMoney(iAccount, 3, iMail.giveMoney3);
            iAccount.Guild.elite += iMail.giveElite;
            iAccount.Guild.prestige += iMail.givePrestige;
            foreach (MailItem item in iMail.items)
                AddItems(iAccount, item.itemModelId, item.itemCount);
        }
    }
}
