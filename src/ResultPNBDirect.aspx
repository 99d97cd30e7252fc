<%@ Page Language="C#" Inherits="PaymentGateway_ResultPNBDirect" %>
<form id="frmPNBDirect" runat="server"><div id="divTransactionStatus" runat="server"></div></form>
