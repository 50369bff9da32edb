<feed xmlns="http://www.w3.org/2005/Atom">
<title>Extreme Windows</title>
<subtitle>Power users</subtitle>
<entry><title>Overclocking</title><id>http://windowsteamblog.com/extremewindows/1</id><published>2024-05-03T10:30:00+02:00</published>
<author><name>Anna</name></author><content>About Overclocking.</content></entry>
<entry><title>Benchmarks</title><id>http://windowsteamblog.com/extremewindows/2</id><published>2024-04-03T08:00:00Z</published>
<author><name>Piotr</name></author><content>About Benchmarks.</content></entry>
</feed>
