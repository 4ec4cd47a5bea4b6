<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="OpmlShowStream.aspx.cs" Inherits="Samples.Opml.OpmlShowStream" %>
