<%@ Page Language="C#" %>
<p>Sorry, the payment could not be processed.</p>
