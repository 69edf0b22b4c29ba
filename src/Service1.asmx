<%@ WebService Language="C#" CodeBehind="Service1.asmx.cs" Class="CustomerService.Service1" %>
