<feed xmlns="http://www.w3.org/2005/Atom">
<title>Windows Experience</title>
<entry><title>Start screen</title><id>http://windowsteamblog.com/windowsexperience/1</id><published>2024-05-02T10:30:00+02:00</published>
<author><name>Anna</name></author><content>About Start screen.</content></entry>
<entry><title>Live tiles</title><id>http://windowsteamblog.com/windowsexperience/2</id><published>2024-04-02T08:00:00Z</published>
<author><name>Piotr</name></author><content>About Live tiles.</content></entry>
</feed>
