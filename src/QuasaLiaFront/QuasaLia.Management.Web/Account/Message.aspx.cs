/*
 * Shows the message thread between the signed-in administrator and one front-end user about a
 * proposal or a project, and lets the administrator post a reply. The query string picks the
 * thread: proposal or project id plus frontUserId. BindControls loads the administrator by login
 * name, fills MessageList and the user's nickname, and runs on first load and again after every
 * reply attempt. A reply is stored as an unread message sent from the administrator to that user.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using QuasaLia.WAModel.Users;
using QuasaLia.WAModel.Management;
using QuasaLia.WACommon.Log;
using WACommon.Web;
public partial class Account_Message : System.Web.UI.Page
{
    readonly QuasaLia.WADAL.Users.User _dalUser = new QuasaLia.WADAL.Users.User();
    readonly QuasaLia.WADAL.Users.Message _dalMessage = new QuasaLia.WADAL.Users.Message();

    public Administrators UserInfo { get; private set; }
    public DataTable MessageList { get; private set; }
    QuasaLia.WADAL.Management.Administrators adminDAL = new QuasaLia.WADAL.Management.Administrators();

    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip binding here; the click handler rebinds itself.
        if (!IsPostBack)
        {
            BindControls();
        } 
    }

    public void BindControls()
    {
        // The administrator's ID scopes the thread query, so only messages tied to this
        // administrator are listed.
        Administrators admin = adminDAL.GetModel(HttpContext.Current.User.Identity.Name);
        // A value of 0 is treated as absent.
        int projectId = QueryHelper.QueryInt32("project");
        int proposalId = QueryHelper.QueryInt32("proposal");
        int frontUserId = QueryHelper.QueryInt32("frontUserId");

        // When both ids are present, the proposal thread is the one shown.
        if (proposalId != 0)
        {
            MessageList = _dalMessage.GetBackProposalMessage(admin.ID, proposalId, frontUserId);
        }
        else if (projectId != 0)
        {
            MessageList = _dalMessage.GetBackProjectMessage(admin.ID, projectId, frontUserId);
        }
        else
        {
            throw new HttpException(404, "record not found");
        }
        // An empty thread also yields a 404, so nothing is displayed and UserInfo stays unset.
        if (MessageList.Rows.Count == 0)
        {
            throw new HttpException(404, "record not found");
        }
        lblFrontUserName.Text = _dalUser.GetModel(frontUserId).NickName;
        UserInfo = admin;
    }

    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        // Stops when any validator on the page has failed.
        if (!Page.IsValid) return;
        var projectId = QueryHelper.QueryInt32("project");
        var proposalId = QueryHelper.QueryInt32("proposal");
        string content;
        // The emptiness check runs before Trim, so whitespace-only input passes and is saved as an
        // empty string.
        if (!string.IsNullOrEmpty(txtReply.Text))
        {
            content = txtReply.Text.Trim();
        }
        else
        {
            lblMsg.Text = "不能回复空信息！";
            // Rebinds because Page_Load binds only on the first request.
            BindControls();
            return;
        }

        Administrators admin = adminDAL.GetModel(HttpContext.Current.User.Identity.Name);

        // Project is checked first here, so when both ids are present the reply is attached to the
        // project, not the proposal.
        if (projectId != 0)
        {
            Message message = new Message()
                                  {
                                      From = admin.ID,
                                      To = int.Parse(Request["frontUserId"]),
                                      Content = content,
                                      CreatedTime = DateTime.Now,
                                      MsgCategory = MessageCategory.BACK_TO_ANGEL.ToString(),
                                      ProjectId = projectId,
                                      Status = MessageStatus.UNREAD.ToString(),
                                      CreatedBy = HttpContext.Current.User.Identity.Name
                                  };
            try
            {
                _dalMessage.Add(message);
            }
            catch (Exception ex)
            {
                // The failure is logged and shown, and execution still falls through to clear the
                // box and rebind.
                Logger.WriteErrorLog(ex);
                lblMsg.Text = "发送失败,如果多次尝试失败请联系管理员！";
            }
        }
        else if (proposalId != 0)
        {
            Message message = new Message()
                                  {
                                      From = admin.ID,
                                      To = int.Parse(Request["frontUserId"]),
                                      Content = content,
                                      MsgCategory = MessageCategory.BACK_TO_ANGEL.ToString(),
                                      ProposalId = proposalId,
                                      Status = MessageStatus.UNREAD.ToString(),
                                      CreatedTime = DateTime.Now,
                                      CreatedBy = HttpContext.Current.User.Identity.Name
                                  };
            try
            {
                _dalMessage.Add(message);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                lblMsg.Text = "发送失败,如果多次尝试失败请联系管理员！";
            }
        }
        else
        {
            throw new HttpException(404, "record not found");
        }
        // The reply box is cleared even when saving failed.
        txtReply.Text = "";
        BindControls();
    }
}
