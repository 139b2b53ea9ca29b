<%@ Page Language="C#" Inherits="Galbenia.UITests.TestSpeed.TestAspx" %>
<html>
<body>TestAspx</body>
</html>
