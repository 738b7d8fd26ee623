# Builds the chart stand-in into the site's bin/, starts the site, and runs the tests.
DLL = src/bin/System.Web.DataVisualization.dll

$(DLL): $(wildcard stubs/System.Web.DataVisualization/*.cs)
	mkdir -p src/bin
	mcs -target:library -out:$@ -r:System.Web -r:System.Drawing $^

# Serves http://127.0.0.1:8080/Home.aspx until stopped; stopping it stops both servers.
start: $(DLL)
	mkdir -p .run
	fastcgi-mono-server4 /applications=/:$(CURDIR)/src /socket=tcp:127.0.0.1:9000 & \
	trap 'kill $$!' EXIT; nginx -p $(CURDIR)/ -c nginx.conf -g 'daemon off;'

# The tests start the site with `make start` and stop it after.
test: $(DLL)
	dotnet test tests

.PHONY: start test
