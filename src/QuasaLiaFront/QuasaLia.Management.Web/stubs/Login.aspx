<%-- Stand-in for the administrators' sign-in, not part of this code: signs in ?name=, no password. --%>
<%@ Page Language="C#" %>
<% FormsAuthentication.RedirectFromLoginPage(Request["name"], false); %>
