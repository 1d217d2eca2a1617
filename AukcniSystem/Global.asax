<%@ Application Codebehind="Global.asax.cs" Inherits="AukcniSystem.MvcApplication" Language="C#" %>
