' Stand-in mobile service provider for the Modem page (made-up values; no real provider files are in the tree)
title="Stand-in Data"
&APN="data.standin"
&DOMAIN="standin-data.net"
&SMTP_SERVER="mail.standin-data.net"
&SMTP_PORT=587
&MAINTENANCE_APN="service.standin-data"
