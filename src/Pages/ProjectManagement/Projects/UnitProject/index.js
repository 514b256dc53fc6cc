$(function () {
    var list = projectManagement.list({
        pages: '/ProjectManagement/Projects/UnitProject',
        api: '/api/ics/project-management/projects/unit-project',
        table: '#UnitProjectTable',
        newButton: '#NewUnitProjectButton'
    });

    $(document).on('projectSelected', function (e, project) {
        list.parent = { projectId: project.id };
        list.load();
    });
});
