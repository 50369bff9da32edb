<feed xmlns="http://www.w3.org/2005/Atom">
<title>Developers</title>
<subtitle>Building apps</subtitle>
<entry><title>Async</title><id>http://windowsteamblog.com/developers/1</id><published>2024-05-01T10:30:00+02:00</published>
<author><name>Anna</name></author><content>About Async.</content></entry>
<entry><title>XAML</title><id>http://windowsteamblog.com/developers/2</id><published>2024-04-01T08:00:00Z</published>
<author><name>Piotr</name></author><content>About XAML.</content></entry>
</feed>
