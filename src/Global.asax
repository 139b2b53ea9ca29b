<%@ Application Language="C#" Inherits="Galbenia.UITests.Global" %>
