<%@ Application Codebehind="Global.asax.cs" Inherits="CaldeRa.Talmevik.Registry.MvcApplication" Language="C#" %>
