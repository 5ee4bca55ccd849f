<%@ Page Language="C#" Inherits="LanvoVo.LANRITORCall" %>
<!DOCTYPE html>
<html>
<head><title>LANRITOR</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
