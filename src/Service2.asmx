<%@ WebService Language="C#" CodeBehind="Service2.asmx.cs" Class="CustomerService.Service2" %>
