<%@ Application Inherits="Samples.Samples.Samples.Global" %>
