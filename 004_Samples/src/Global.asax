<%@ Application Inherits="OpmlCSharp.Global" %>
