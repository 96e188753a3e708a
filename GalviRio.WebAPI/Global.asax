<%@ Application Codebehind="Global.asax.cs" Inherits="GalviRio.WebAPI.WebApiApplication" Language="C#" %>
