<%@ Application Codebehind="Global.asax.cs" Inherits="online_quiz.MvcApplication" Language="C#" %>
