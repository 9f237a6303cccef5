/*
 * A context-menu harness for mail requests. Start subscribes nine MsgHandler result events and
 * OnDestroy removes the same nine. Of the handlers, only the list result does anything: it caches
 * the returned MailBase list. The detail, attachment and delete requests read that cache, so
 * "获取邮件列表" has to run and get a reply first. Until then those three entries return without
 * sending.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestMail : MonoBehaviour {
	
	/// <summary>
	/// Filled only by OnFindMailListResult, which keeps the list object from the reply.
	/// </summary>
	private List<MailBase> mailBaseList;

	// Use this for initialization
	void Start () 
	{
        Singleton<MsgHandler>.Instance.GetMailDetailResult += OnGetMailResult;
        Singleton<MsgHandler>.Instance.FindMailListResult += OnFindMailListResult;
        Singleton<MsgHandler>.Instance.GetAttachmentResult += OnGetAttachmentResult;
        Singleton<MsgHandler>.Instance.SendPlayerMailResult += OnSendPlayerMailResult;
        Singleton<MsgHandler>.Instance.SendGmMailResult += OnSendGmMailResult;
        Singleton<MsgHandler>.Instance.DeleteMailResult += OnDeleteMailResult;
        Singleton<MsgHandler>.Instance.NewMailNoticeResult += OnNewMailNotify;
        Singleton<MsgHandler>.Instance.ExtractAttachmentByTypeResult += OnExtractAttachmentByType;
        Singleton<MsgHandler>.Instance.GetMailNumResult += OnGetMailNumResult;
	}
	
	void OnDestroy ()
	{
        Singleton<MsgHandler>.Instance.GetMailDetailResult -= OnGetMailResult;
        Singleton<MsgHandler>.Instance.FindMailListResult -= OnFindMailListResult;
        Singleton<MsgHandler>.Instance.GetAttachmentResult -= OnGetAttachmentResult;
        Singleton<MsgHandler>.Instance.SendPlayerMailResult -= OnSendPlayerMailResult;
        Singleton<MsgHandler>.Instance.SendGmMailResult -= OnSendGmMailResult;
        Singleton<MsgHandler>.Instance.DeleteMailResult -= OnDeleteMailResult;
        Singleton<MsgHandler>.Instance.NewMailNoticeResult -= OnNewMailNotify;
        Singleton<MsgHandler>.Instance.ExtractAttachmentByTypeResult -= OnExtractAttachmentByType;
        Singleton<MsgHandler>.Instance.GetMailNumResult -= OnGetMailNumResult;
	}

	// Update is called once per frame
	void Update () 
	{
	}
	
	void OnGUI()
	{
		
	}

	[ContextMenu("获取邮件列表")]
	public void TestFindMailList()
	{
		// Requests system mail with the arguments 1 and 10 as given.
		CClientSendMessage.SendFindMailList(e_type_MAIL.MAIL_TYPE_SYSTEM, 1, 10);
	}
	
	[ContextMenu("获取邮件详情")]
	public void TestGetMailDetail()
	{
		// Detail and attachment requests both act on the first cached mail only.
		if (mailBaseList == null || mailBaseList.Count == 0) return;
		CClientSendMessage.SendGetMailDetail(mailBaseList[0]);
	}
	
	[ContextMenu("获取邮件附件")]
	public void TestGetAttachment()
	{
		if (mailBaseList == null || mailBaseList.Count == 0) return;
		CClientSendMessage.SendGetAttachment(mailBaseList[0]);
	}
	
	[ContextMenu("发送玩家邮件")]
	public void TestSendMail()
	{
		// The recipient is a new GameGuild with only GlobalID set.
		CClientSendMessage.SendPlayerMail(new GameGuild(){GlobalID=100001024}, "测试邮件", "测试邮件内容");
	}
	
	[ContextMenu("发送GM邮件")]
	public void TestSendGmMail()
	{
		// Sends two GM mails in a row, one with type NONE and one with MAIL_REPORT.
		CClientSendMessage.SendGmMail("请问可以帮我叮90级吗？", e_type_GM_MAIL.NONE);
		CClientSendMessage.SendGmMail("要被举报的内容", e_type_GM_MAIL.MAIL_REPORT);
	}
	
	[ContextMenu("删除邮件")]
	public void TestDelMail()
	{
		// Only null is rejected, so an empty cached list is still sent for deletion.
		if (mailBaseList == null) return;
		CClientSendMessage.SendDeleteMail(mailBaseList);
	}
	
	[ContextMenu("批量获取奖励邮件附件")]
	public void TestGetRewardMailAttachment()
	{
		CClientSendMessage.SendExtractRewardMailAttachment();
	}
	
	[ContextMenu("获取邮件数量，状态")]
	public void TestGetMailNums()
	{
		CClientSendMessage.SendGetMailNum();
	}
	
	private void OnGetMailResult(Mail mail)
	{
	}
	
	/// <summary>
	/// The parameter hides the field of the same name, which is why the assignment needs this.
	/// </summary>
	private void OnFindMailListResult(int allCount, List<MailBase> mailBaseList, int newCount)
    {
		this.mailBaseList = mailBaseList;
	}
	
	private void OnGetAttachmentResult()
    {
	}
	
	private void OnSendPlayerMailResult()
    {
	}
	
	private void OnSendGmMailResult()
    {
	}
	
	private void OnDeleteMailResult()
    {
	}
	
	private void OnNewMailNotify(long mailId, string senderName)
    {
	}
	
	private void OnExtractAttachmentByType(List<long> mailIdList,int money1,int money2,int money3,int elite,int prestige,List<ActorItem> mailItems){
	}
	
	private void OnGetMailNumResult(Dictionary<e_type_MAIL, MailStatusNum> mailNums){
	}
}
