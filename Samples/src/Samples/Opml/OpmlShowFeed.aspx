<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="opml_showfeed.aspx.cs" Inherits="Samples.Samples.Opml.OpmlShowFeed" %>
