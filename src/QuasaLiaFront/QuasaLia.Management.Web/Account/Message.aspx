<%@ Page Language="C#" CodeFile="Message.aspx.cs" Inherits="Account_Message" %>
<html>
<body>
<form runat="server">
<h1><asp:Label ID="lblFrontUserName" runat="server" /></h1>
<% foreach (System.Data.DataRow row in MessageList.Rows) { %>
<p><%: row["MsgCategory"].ToString() == QuasaLia.WAModel.Users.MessageCategory.BACK_TO_ANGEL.ToString() ? UserInfo.UserName : lblFrontUserName.Text %> <%: row["CreatedTime"] %><br /><%: row["Content"] %></p>
<% } %>
<asp:TextBox ID="txtReply" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnSubmit" runat="server" Text="回复" OnClick="btnSubmit_Click" />
<asp:Label ID="lblMsg" runat="server" />
</form>
</body>
</html>
