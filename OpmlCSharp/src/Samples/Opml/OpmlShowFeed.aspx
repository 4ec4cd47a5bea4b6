<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlShowFeed.aspx.cs" Inherits="Samples.Opml.OpmlShowFeed" %>
