<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="opml_showstream.aspx.cs" Inherits="Samples.Samples.Opml.OpmlShowStream" %>
