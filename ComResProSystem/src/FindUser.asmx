<%@ WebService Language="C#" CodeBehind="FindUser.asmx.cs" Class="ComResProSystem.FindUser" %>
