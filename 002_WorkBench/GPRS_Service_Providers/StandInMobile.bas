' Stand-in mobile service provider for the Modem page (made-up values; no real provider files are in the tree)
title="Stand-in Mobile"
&APN="internet.standin"
&DOMAIN="standin.net"
&SMTP_SERVER="smtp.standin.net"
&SMTP_PORT=25
&MAINTENANCE_APN="maint.standin"
